/*
 * Drives a request-and-reply device protocol over a pluggable link. Most public commands ask
 * Commande for a request frame and hand it to ExecuterCommande. That method purges the link,
 * sends, raises CommandeEnvoyer, reads one reply and raises ReponseRecu. The reply bytes then go
 * to the matching Decode method, whose result is both returned and kept in _result. Overloads
 * taking tempoCommande swap the link's read timeout for that single exchange, and the link must
 * already be open, or a command returns Erreur_Communication_Fermer without sending. Two composite
 * methods chain these commands: one reads 4-way switch states, the other updates firmware through
 * the bootloader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Threading;

namespace Protocoles.Norneren
{
	/// <summary>
	/// Wraps every device command as build frame, exchange, then decode. Every public method first
	/// sets the shared last-result field to Erreur_Inconnue and then overwrites it. DernierResultat
	/// therefore always describes the most recent call. One instance is not meant for concurrent
	/// calls, since the field and the link are shared without locking.
	/// </summary>
	public class Protocole
	{
		/// <summary>
		/// Raised just after a frame is sent, carrying the exact bytes sent.
		/// </summary>
		public delegate void CommandeEnvoyerEventHandler(object sender, Module.CommandeEnvoyerEventArgs e);
		/// <summary>
		/// Raised after each read, including an empty read, carrying the raw reply bytes before
		/// decoding.
		/// </summary>
		public delegate void ReponseRecuEventHandler(object sender, Module.ReponseRecuEventArgs e);

		/// <summary>
		/// Subscribers run inside ExecuterCommande and BootloaderInit, and only after EnvoyerTrame
		/// returned true. A refused send or a closed link therefore raises nothing, and a handler
		/// can count these events to get the number of frames that actually left the link.
		/// </summary>
		public event CommandeEnvoyerEventHandler CommandeEnvoyer;
		/// <summary>
		/// Raised only from the two ExecuterCommande overloads, after LireReponse and before any
		/// decoding, so a handler sees an empty array when the device stays silent. BootloaderInit
		/// never reads, so it never raises this event.
		/// </summary>
		public event ReponseRecuEventHandler ReponseRecu;

        /// <summary>
        /// The one link that every command in this class uses. Nothing here checks it for null, so
        /// with no link set, the first access to EstOuverte in any command throws
        /// NullReferenceException.
        /// </summary>
        private Communications.ICommunication _communication = null;
		/// <summary>
		/// A new link can be assigned between commands and is used from the next call on. Assigning
		/// does not open, purge or configure the link, and no lock guards it, so swapping links
		/// while a command runs on another thread mixes the two.
		/// </summary>
		public Communications.ICommunication Communication
		{
			get {return _communication;}
			set {_communication = value;}
		}

        /// <summary>
        /// Last outcome of any command. Methods returning bool, such as VerificationCommunication,
        /// expose only Ok or not Ok, and the detail is read here.
        /// </summary>
        private Module.ResultatsComm _result = Module.ResultatsComm.Ok;
		/// <summary>
		/// Read-only to callers. Every write comes from the commands below, or from
		/// ExecuterCommande when it finds the link closed.
		/// </summary>
		public Module.ResultatsComm DernierResultat
		{ get{ return _result;} }

        /// <summary>
        /// Progress callback: bytes already written and total file size.
        /// </summary>
        public delegate void Avancement(int nbOctetEnvoyer, int nbOctetTotal);

		/// <summary>
		/// The link is taken by ref, but only its current value is stored. Replacing the caller's
		/// variable afterwards does not affect this instance.
		/// </summary>
		public Protocole(ref Communications.ICommunication ICom)
		{
			// The link is stored as given and is not opened here. The caller opens it before
			// issuing commands, otherwise each command reports Erreur_Communication_Fermer.
			Communication = ICom;
		}

		/// <summary>
		/// Checks the link by reading the identification and decoding it. Any exception from the
		/// link or decoder is swallowed and reported as false, unlike the other commands, which let
		/// exceptions through. The decoded identity is discarded.
		/// </summary>
		public bool VerificationCommunication(byte adresseAppareil, Module.Destinations destinataire)
		{
            // Reset first, so that a send refused by the link leaves Erreur_Inconnue. A closed
            // link is turned into Erreur_Communication_Fermer inside ExecuterCommande. Both cases
            // end in false.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            // Needed only as the decoder's out target.
            Module.InfosIdentification infos = new Module.InfosIdentification();
            // The frame is built before the try block, so an exception from the builder is not
            // caught here and reaches the caller, unlike failures in the exchange or the decode.
            byte[] trameCommande = Commande.TrameLectureIdentification(adresseAppareil, destinataire);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];

            // Only the exchange and the decode are guarded by this block.
            try
            {
                //ON EXECUTE LA COMMANDE
                if (ExecuterCommande(trameCommande, out trameReponse))
                {
                    //ON DECODE LA REPONSE
                    _result = Decode.DecodeLectureIdentification(trameReponse, out infos);
                }
            }
            catch (Exception)
            {
                // An exception and a refused send both end up as Erreur_Inconnue, so after this
                // method DernierResultat cannot tell the two apart.
                _result = Module.ResultatsComm.Erreur_Inconnue;
            }
            
            // True only when the decoder returned Ok. Example: a timed-out read yields an empty
            // reply, the decoder's verdict on it stays in DernierResultat, and false is returned.
            return (_result == Module.ResultatsComm.Ok);
		}

		/// <summary>
		/// Same check with a per-command read timeout.
		/// </summary>
		public bool VerificationCommunication(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande)
		{
            // As in the first overload, a refused send leaves Erreur_Inconnue and a closed link
            // leaves Erreur_Communication_Fermer, and both give false.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            Module.InfosIdentification infos = new Module.InfosIdentification();
            // Built outside the try block here too, so builder exceptions still propagate to the
            // caller.
            byte[] trameCommande = Commande.TrameLectureIdentification(adresseAppareil, destinataire);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];

            // If the link or an event handler throws inside ExecuterCommande, the exception is
            // caught here after the timeout restore was skipped. The link then keeps tempoCommande
            // as its read timeout for later commands.
            try
            {
                //ON EXECUTE LA COMMANDE
                if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
                {
                    //ON DECODE LA REPONSE
                    _result = Decode.DecodeLectureIdentification(trameReponse, out infos);
                }
            }
            catch (Exception)
            {
                _result = Module.ResultatsComm.Erreur_Inconnue;
            }
            
            // Same rule as the first overload: true only for a decoded Ok.
            return (_result == Module.ResultatsComm.Ok);
		}

		/// <summary>
		/// The decoder returns values boxed in their format's type. The typed helpers below unbox
		/// them directly, so they depend on that exact type.
		/// </summary>
		public Module.ResultatsComm LectureMemoire(byte adresseAppareil, Module.Destinations destinataire, Module.Formats format, int adresse, int nbValeur, out object[] valeurs)
		{
			// The steps here are the same in every plain command: reset the field, build the
			// frame, exchange, and decode only when ExecuterCommande returned true. When it
			// returned false, the field holds Erreur_Inconnue, or Erreur_Communication_Fermer for
			// a closed link.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// Format, start address and value count all go into the one request frame. The frame
			// is built before the link is looked at, so builder exceptions surface even when the
			// link is closed.
			byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, format, adresse, nbValeur);
			byte[] trameReponse = new byte[0];
			// Empty rather than null, so a caller can iterate the output after any failure without
			// a null check.
			valeurs = new object[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				// The decoder's result is returned even when it is not Ok, and in that case
				// valeurs holds whatever the decoder set.
				_result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
			}
			return _result;
		}

		/// <summary>
		/// Here tempoCommande sits in third place, before format, so a positional call cannot be
		/// turned into its timeout variant by appending one argument at the end.
		/// </summary>
		public Module.ResultatsComm LectureMemoire(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.Formats format, int adresse, int nbValeur, out object[] valeurs)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, format, adresse, nbValeur);
			byte[] trameReponse = new byte[0];
			valeurs = new object[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
			}
			// Returns the same field that DernierResultat exposes.
			return _result;
		}

        /// <summary>
        /// Reads one byte. The value stays 0 unless exactly one value is decoded, so 0 with a
        /// non-Ok result does not mean memory holds 0.
        /// </summary>
        public Module.ResultatsComm LectureMemoireEntier1Octet(byte adresseAppareil, Module.Destinations destinataire, int adresse, out byte valeur)
        {
            // Reads one value at adresse in the 8-bit format. The count of 1 is fixed, and the
            // typed unboxing below depends on it.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_8_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            // Assigned before the exchange, so every path out of the method leaves a defined 0.
            valeur = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                // Guards the unboxing. A reply decoded to zero values or to several values is not
                // treated as an error here, so the result can be Ok while valeur stays 0.
                if (valeurs.Length == 1)
                {
                    // Direct unboxing: this throws InvalidCastException if the decoder boxed
                    // anything but a byte.
                    valeur = (byte)valeurs[0];
                }
            }
            return _result;
        }

        public Module.ResultatsComm LectureMemoireEntier1Octet(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, out byte valeur)
        {
            // Identical to the overload above, except that the read waits according to
            // tempoCommande.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_8_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    valeur = (byte)valeurs[0];
                }
            }
            return _result;
        }

        /// <summary>
        /// Reads one 16-bit value into an int. Convert.ToInt32 keeps the numeric value of whatever
        /// the decoder boxed, so the result is signed or unsigned exactly as that boxed type is.
        /// Example: a boxed ushort 65535 gives 65535, and a boxed short -1 gives -1.
        /// </summary>
        public Module.ResultatsComm LectureMemoireEntier2Octets(byte adresseAppareil, Module.Destinations destinataire, int adresse, out int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_16_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                // Same single-value guard as the 8-bit read: Ok with a count other than 1 leaves
                // 0.
                if (valeurs.Length == 1)
                {
                    // Convert.ToInt32 accepts whatever integer type the decoder boxed for 16 bits,
                    // unlike the direct casts used for 8 and 32 bits.
                    valeur = Convert.ToInt32(valeurs[0]);
                }
            }
            return _result;
        }

        /// <summary>
        /// Timeout variant of the 16-bit read, with the same conversion and the same defaults.
        /// </summary>
        public Module.ResultatsComm LectureMemoireEntier2Octets(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, out int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_16_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    valeur = Convert.ToInt32(valeurs[0]);
                }
            }
            return _result;
        }

        /// <summary>
        /// Reads one 32-bit integer at adresse with a fixed count of 1. Unlike the 16-bit helper,
        /// it would throw InvalidCastException rather than convert if the decoder boxed a uint or a
        /// long.
        /// </summary>
        public Module.ResultatsComm LectureMemoireEntier4Octets(byte adresseAppareil, Module.Destinations destinataire, int adresse, out int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_32_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    // Direct unboxing, which requires the decoder to box an int for the 32-bit
                    // format.
                    valeur = (int)valeurs[0];
                }
            }
            return _result;
        }

        /// <summary>
        /// Timeout variant of the 32-bit read.
        /// </summary>
        public Module.ResultatsComm LectureMemoireEntier4Octets(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, out int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_32_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    valeur = (int)valeurs[0];
                }
            }
            return _result;
        }

        /// <summary>
        /// Reads one 32-bit real. valeur starts at 0.0, which is also a value the device could
        /// hold, so the result must be checked before the number is trusted.
        /// </summary>
        public Module.ResultatsComm LectureMemoireFloat4Octets(byte adresseAppareil, Module.Destinations destinataire, int adresse, out float valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Reel_32_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    // Direct unboxing, which requires the decoder to box a float.
                    valeur = (float)valeurs[0];
                }
            }
            return _result;
        }

        /// <summary>
        /// Timeout variant of the float read, with the same single-value rule.
        /// </summary>
        public Module.ResultatsComm LectureMemoireFloat4Octets(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, out float valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] trameCommande = Commande.TrameLectureMemoire(adresseAppareil, destinataire, Module.Formats.Reel_32_bits, adresse, 1);
            byte[] trameReponse = new byte[0];
            object[] valeurs = new object[0];
            valeur = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeLectureMemoire(trameReponse, out valeurs);
                if (valeurs.Length == 1)
                {
                    valeur = (float)valeurs[0];
                }
            }
            return _result;
        }

		/// <summary>
		/// nbValeurEcrite is the count the device reports, which may be lower than valeurs.Length.
		/// It stays 0 when nothing was sent.
		/// </summary>
		public Module.ResultatsComm EcritureMemoire(byte adresseAppareil, Module.Destinations destinataire, Module.Formats format, int adresse, object[] valeurs, out int nbValeurEcrite)
		{
			// The caller's array is handed to the frame builder with no check or conversion in
			// this method.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, format, adresse, valeurs);
			byte[] trameReponse = new byte[0];
			nbValeurEcrite = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				// The device's count comes only from a decoded reply. Comparing it with
				// valeurs.Length shows a partial write. Example: four values sent and 3 reported
				// means the last value was not written.
				_result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
			}
			return _result;
		}

		/// <summary>
		/// Timeout variant. The array is passed on the same way, and nbValeurEcrite keeps the same
		/// meaning.
		/// </summary>
		public Module.ResultatsComm EcritureMemoire(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.Formats format, int adresse, object[] valeurs, out int nbValeurEcrite)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, format, adresse, valeurs);
			byte[] trameReponse = new byte[0];
			nbValeurEcrite = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
			}
			return _result;
		}

        /// <summary>
        /// The written count is decoded but discarded. Only the result tells the caller whether the
        /// write was accepted.
        /// </summary>
        public Module.ResultatsComm EcritureMemoireEntier1Octet(byte adresseAppareil, Module.Destinations destinataire, int adresse, byte valeur)
        {
            // Wraps the byte in a one-element object array, so the generic write frame builder is
            // reused with Entier_8_bits.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            // Boxed as byte, so the builder receives exactly that runtime type.
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_8_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            // Kept only to receive the decoder's out value.
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

        public Module.ResultatsComm EcritureMemoireEntier1Octet(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, byte valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_8_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

        /// <summary>
        /// Boxes a ushort for the 16-bit format, so the full 0 to 65535 range can be written.
        /// LectureMemoireEntier2Octets hands values back as an int.
        /// </summary>
        public Module.ResultatsComm EcritureMemoireEntier2Octet(byte adresseAppareil, Module.Destinations destinataire, int adresse, ushort valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            // The boxed runtime type here is ushort, not int.
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_16_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

        public Module.ResultatsComm EcritureMemoireEntier2Octet(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, ushort valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_16_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

        /// <summary>
        /// Boxes an int for the 32-bit format. Negative values are passed on as they are.
        /// </summary>
        public Module.ResultatsComm EcritureMemoireEntier4Octet(byte adresseAppareil, Module.Destinations destinataire, int adresse, int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_32_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

        public Module.ResultatsComm EcritureMemoireEntier4Octet(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Entier_32_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

        /// <summary>
        /// Boxes a float for the real format. NaN and infinities are not filtered in this method.
        /// </summary>
        public Module.ResultatsComm EcritureMemoireFloat4Octet(byte adresseAppareil, Module.Destinations destinataire, int adresse, float valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Reel_32_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

        public Module.ResultatsComm EcritureMemoireFloat4Octet(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresse, float valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            object[] valeurs = new object[1];
            valeurs[0] = valeur;
            byte[] trameCommande = Commande.TrameEcritureMemoire(adresseAppareil, destinataire, Module.Formats.Reel_32_bits, adresse, valeurs);
            byte[] trameReponse = new byte[0];
            int nbValeurEcrite = 0;
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureMemoire(trameReponse, out nbValeurEcrite);
            }
            return _result;
        }

		/// <summary>
		/// Lists the device's components. SimplifierLectureEtatsSwitch calls this first, then reads
		/// each 4-way switch using the returned indexes.
		/// </summary>
		public Module.ResultatsComm LectureListeComposant(byte adresseAppareil, Module.Destinations destinataire, out Module.InfosLectureListeComposant[] composants)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeComposants(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			// Empty array, not null, when no reply is decoded.
			composants = new Module.InfosLectureListeComposant[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeComposants(trameReponse, out composants);
			}
			return _result;
		}

		/// <summary>
		/// Timeout variant of the component list read.
		/// </summary>
		public Module.ResultatsComm LectureListeComposant(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out Module.InfosLectureListeComposant[] composants)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeComposants(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			composants = new Module.InfosLectureListeComposant[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeComposants(trameReponse, out composants);
			}
			return _result;
		}

		/// <summary>
		/// Reads one component by the index taken from the component list. The switch helper reads
		/// the valeur field of what this returns.
		/// </summary>
		public Module.ResultatsComm LectureComposant(byte adresseAppareil, Module.Destinations destinataire, byte index, out Module.InfosComposant composant)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureComposant(adresseAppareil, destinataire, index);
			byte[] trameReponse = new byte[0];
			// A fresh default instance is returned when nothing is decoded.
			composant = new Module.InfosComposant();
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureComposant(trameReponse, out composant);
			}
			return _result;
		}

		public Module.ResultatsComm LectureComposant(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte index, out Module.InfosComposant composant)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureComposant(adresseAppareil, destinataire, index);
			byte[] trameReponse = new byte[0];
			composant = new Module.InfosComposant();
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureComposant(trameReponse, out composant);
			}
			return _result;
		}

		/// <summary>
		/// Sends a whole component description. The reply carries only a status, which is decoded
		/// into the result.
		/// </summary>
		public Module.ResultatsComm EcritureComposant(byte adresseAppareil, Module.Destinations destinataire, Module.InfosComposant composant)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureComposant(adresseAppareil, destinataire, composant);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureComposant(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureComposant(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.InfosComposant composant)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureComposant(adresseAppareil, destinataire, composant);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureComposant(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Reads the device clock into dateHeure.
		/// </summary>
		public Module.ResultatsComm LectureDateHeure(byte adresseAppareil, Module.Destinations destinataire, out DateTime dateHeure)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureDateHeure(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			// Default returned when nothing is decoded; it is not a value read from the device.
			dateHeure = new DateTime(2000, 1, 1);
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureDateHeure(trameReponse,  out dateHeure);
			}
			return _result;
		}

		public Module.ResultatsComm LectureDateHeure(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out DateTime dateHeure)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureDateHeure(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			dateHeure = new DateTime(2000, 1, 1);
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureDateHeure(trameReponse,  out dateHeure);
			}
			return _result;
		}

		/// <summary>
		/// Sends the DateTime as given. No time zone or Kind handling is done in this method.
		/// </summary>
		public Module.ResultatsComm EcritureDateHeure(byte adresseAppareil, Module.Destinations destinataire, DateTime dateHeure)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureDateHeure(adresseAppareil, destinataire, dateHeure);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureDateHeure(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureDateHeure(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, DateTime dateHeure)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureDateHeure(adresseAppareil, destinataire, dateHeure);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureDateHeure(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Lists the device's peripherals. The out array is empty, not null, when no reply is
		/// decoded.
		/// </summary>
		public Module.ResultatsComm LectureListePeripherique(byte adresseAppareil, Module.Destinations destinataire, out Module.InfosPeripherique[] peripheriques)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListePeriph(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			peripheriques = new Module.InfosPeripherique[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListePeripherique(trameReponse, out peripheriques);
			}
			return _result;
		}

		public Module.ResultatsComm LectureListePeripherique(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out Module.InfosPeripherique[] peripheriques)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListePeriph(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			peripheriques = new Module.InfosPeripherique[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListePeripherique(trameReponse, out peripheriques);
			}
			return _result;
		}

		/// <summary>
		/// On failure, format comes back as Entier_8_bits with valeur null, so a caller must check
		/// the result before dispatching on format.
		/// </summary>
		public Module.ResultatsComm LectureRegistre(byte adresseAppareil, Module.Destinations destinataire, int registre, out object valeur, out Module.Formats format)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureRegistre(adresseAppareil, destinataire, registre);
			byte[] trameReponse = new byte[0];
			// Default for the out parameter, not a format read from the device.
			format = Module.Formats.Entier_8_bits;
			valeur = null;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureRegistre(trameReponse, out valeur, out format);
			}
			return _result;
		}

		public Module.ResultatsComm LectureRegistre(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int registre, out object valeur, out Module.Formats format)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureRegistre(adresseAppareil, destinataire, registre);
			byte[] trameReponse = new byte[0];
			format = Module.Formats.Entier_8_bits;
			valeur = null;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureRegistre(trameReponse, out valeur, out format);
			}
			return _result;
		}

		/// <summary>
		/// Converts the value to the register's wire bytes before sending. Convert.ToByte, ToUInt16
		/// and similar throw on out-of-range or unconvertible values, and the casts throw if valeur
		/// is not an IPAddress or PhysicalAddress. These exceptions are raised before anything is
		/// sent.
		/// </summary>
		public Module.ResultatsComm EcritureRegistre(byte adresseAppareil, Module.Destinations destinataire, int registre, Module.Formats format, object valeur)
		{
			// Reset first. The conversion switch can throw before any exchange, and in that case
			// DernierResultat keeps this Erreur_Inconnue.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[0];
			byte[] trameCommande;

			// A null valeur behaves differently depending on the case. The Convert calls map it to
			// zero or to DateTime.MinValue and send that. Num_Serie, Adresse_IP and Adresse_MAC
			// instead throw NullReferenceException.
			switch(format)
			{
                case Module.Formats.Entier_8_bits:
					// A single byte; values above 255 throw OverflowException.
					byte[] temp = {Convert.ToByte(valeur)};
					trameDonnee = temp;
					break;
				case Module.Formats.Entier_16_bits:
					// The register holds an unsigned 16-bit value, 0 to 65535.
					trameDonnee = new byte[2];
					Convertion.InsertInt16InTrame(Convert.ToUInt16(valeur), ref trameDonnee, 0);
					break;
				case Module.Formats.Entier_32_bits:
					// Convert.ToInt32 accepts strings and other numeric types, rounds fractional
					// values, and throws OverflowException for values outside the int range.
					trameDonnee = Convertion.Int32ToBytes(Convert.ToInt32(valeur));
					break;
				case Module.Formats.Reel_32_bits:
					// Convert.ToSingle accepts any IConvertible, so a double narrows here and may
					// lose precision.
					trameDonnee = Convertion.SingleToBytes(Convert.ToSingle(valeur));
					break;
				case Module.Formats.Date:
					// The two flags pick the date part, the time part, or both, for the same
					// conversion.
					trameDonnee = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), true, false);
					break;
				case Module.Formats.Heure:
					trameDonnee = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), false, true);
					break;
				case Module.Formats.Date_Heure:
					trameDonnee = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), true, true);
					break;
				case Module.Formats.Num_Serie:
					// The serial number is taken from ToString, so either a number or a string
					// works. The same encoder serves Nouveau_num_serie in EcritureIdentification.
					trameDonnee = Convertion.NewNumSerieToBytes(valeur.ToString());
					break;
				case Module.Formats.Adresse_IP:
					// The IP length is taken from the address, so IPv4 and IPv6 give frames of
					// different sizes.
					trameDonnee = ((IPAddress)valeur).GetAddressBytes();
					break;
				case Module.Formats.Adresse_MAC:
					// The byte count is whatever the given PhysicalAddress holds.
					trameDonnee = ((PhysicalAddress)valeur).GetAddressBytes();
					break;
                default:
                    // Thrown before any frame is built, so an unsupported format never reaches the
                    // device.
                    throw new FormatException("Le format spécifié n'est pas pris en compte");
			}
			// Only the raw data bytes and the format code reach the builder, so the data length
			// differs by case. Example: 1 byte for Entier_8_bits and 2 for Entier_16_bits.
			trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, format, trameDonnee);
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureRegistre(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Converts the value as the overload without a timeout does, then exchanges with
		/// tempoCommande as the read timeout.
		/// </summary>
		public Module.ResultatsComm EcritureRegistre(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int registre, Module.Formats format, object valeur)
		{
			// Reset before conversion, as in the overload without a timeout. Conversion exceptions
			// leave this value in place.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[0];
			byte[] trameCommande;

			switch(format)
			{
				case Module.Formats.Entier_8_bits:
					byte[] temp = {Convert.ToByte(valeur)};
					trameDonnee = temp;
					break;
				case Module.Formats.Entier_16_bits:
                    trameDonnee = new byte[2];
                    Convertion.InsertInt16InTrame(Convert.ToUInt16(valeur), ref trameDonnee, 0);
					break;
				case Module.Formats.Entier_32_bits:
                    trameDonnee = Convertion.Int32ToBytes(Convert.ToInt32(valeur));
					break;
				case Module.Formats.Reel_32_bits:
                    trameDonnee = Convertion.SingleToBytes(Convert.ToSingle(valeur));
					break;
				case Module.Formats.Date:
					trameDonnee = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), true, false);
					break;
				case Module.Formats.Heure:
					trameDonnee = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), false, true);
					break;
				case Module.Formats.Date_Heure:
					trameDonnee = Convertion.DateTimeToBytes(Convert.ToDateTime(valeur), true, true);
					break;
				case Module.Formats.Num_Serie:
                    trameDonnee = Convertion.NewNumSerieToBytes(valeur.ToString());
                    break;
				case Module.Formats.Adresse_IP:
					trameDonnee = ((IPAddress)valeur).GetAddressBytes();
					break;
				case Module.Formats.Adresse_MAC:
					trameDonnee = ((PhysicalAddress)valeur).GetAddressBytes();
					break;
			}
			// The converted bytes go into the same frame shape as in the overload without a
			// timeout. Only the exchange timeout differs.
			trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, format, trameDonnee);
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureRegistre(trameReponse);
			}
			return _result;
		}		

        /// <summary>
        /// Takes a byte, so no conversion can throw, and the single data byte goes straight into
        /// the frame.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreEntier1Octet(byte adresseAppareil, Module.Destinations destinataire, int registre, byte valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = {valeur};
			byte[] trameCommande;

            trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Entier_8_bits, trameDonnee);
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

        /// <summary>
        /// Timeout variant of the one-byte register write.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreEntier1Octet(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int registre, byte valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = {valeur};
			byte[] trameCommande;

            trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Entier_8_bits, trameDonnee);
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

        /// <summary>
        /// The unsigned value is placed into a 2-byte buffer at offset 0. The full 0 to 65535 range
        /// is accepted, as on the generic path.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreEntier2Octets(byte adresseAppareil, Module.Destinations destinataire, int registre, ushort valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[2];
            Convertion.InsertInt16InTrame(valeur, ref trameDonnee, 0);
			// The format code sent, Entier_16_bits, matches the two data bytes built just above.
			byte[] trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Entier_16_bits, trameDonnee);
			if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

        /// <summary>
        /// Timeout variant of the 2-byte register write, building the same two data bytes.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreEntier2Octets(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int registre, ushort valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[2];
            Convertion.InsertInt16InTrame(valeur, ref trameDonnee, 0);
			byte[] trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Entier_16_bits, trameDonnee);
			if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

        /// <summary>
        /// Fills a 4-byte buffer with the int at offset 0, matching the Entier_32_bits format.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreEntier4Octets(byte adresseAppareil, Module.Destinations destinataire, int registre, int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[4];
            Convertion.InsertInt32InTrame(valeur, ref trameDonnee, 0);
			// Entier_32_bits is sent together with the four bytes just filled.
			byte[] trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Entier_32_bits, trameDonnee);
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

        /// <summary>
        /// Timeout variant of the 4-byte register write.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreEntier4Octets(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int registre, int valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[4];
            Convertion.InsertInt32InTrame(valeur, ref trameDonnee, 0);
			byte[] trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Entier_32_bits, trameDonnee);
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

        /// <summary>
        /// Fills a 4-byte buffer with the float at offset 0, matching the Reel_32_bits format.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreFloat4Octets(byte adresseAppareil, Module.Destinations destinataire, int registre, float valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[4];
			Convertion.InsertFloatInTrame(valeur, ref trameDonnee, 0);
			// Reel_32_bits is sent together with the four bytes just filled.
			byte[] trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Reel_32_bits, trameDonnee);
            if (ExecuterCommande(trameCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

        /// <summary>
        /// Timeout variant of the float register write.
        /// </summary>
        public Module.ResultatsComm EcritureRegistreFloat4Octets(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int registre, float valeur)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[4];
			Convertion.InsertFloatInTrame(valeur, ref trameDonnee, 0);
			byte[] trameCommande = Commande.TrameEcritureRegistre(adresseAppareil, destinataire, registre, Module.Formats.Reel_32_bits, trameDonnee);
            if (ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
            {
                _result = Decode.DecodeEcritureRegistre(trameReponse);
            }
            return _result;
        }

		/// <summary>
		/// Sends the same request as VerificationCommunication, but returns the decoded identity
		/// and lets exceptions through to the caller.
		/// </summary>
		public Module.ResultatsComm LectureIdentification(byte adresseAppareil, Module.Destinations destinataire, out Module.InfosIdentification identification)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureIdentification(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			// Default instance when no reply is decoded.
			identification = new Module.InfosIdentification();
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureIdentification(trameReponse, out identification);
			}
			return _result;
		}

		/// <summary>
		/// Timeout variant of the identification read, with the same out default.
		/// </summary>
		public Module.ResultatsComm LectureIdentification(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out Module.InfosIdentification identification)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureIdentification(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			identification = new Module.InfosIdentification();
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureIdentification(trameReponse, out identification);
			}
			return _result;
		}

		/// <summary>
		/// Each parameter accepts only one runtime type: int for the product code and build, string
		/// for serial numbers and the software info, and float for the version. A boxed value of
		/// another type, such as a double for Vers_soft, fails the check.
		/// </summary>
		public Module.ResultatsComm EcritureIdentification(byte adresseAppareil, Module.Destinations destinataire, Module.ParametresIdentification parametre, object valeur)
		{
			// Stays Erreur_Inconnue through the switch unless a type check fails.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[0];
			// Each case checks the exact runtime type with is, so no conversion is attempted.
			// Example: a boxed int 42 passes for Code_produit, but a boxed long 42 does not.
			switch(parametre)
			{
				case Module.ParametresIdentification.Code_produit:
					if(valeur is int) 
						trameDonnee = Convertion.Int32ToBytes((int)valeur);
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				// The current serial number uses NumSerieToBytes, while Nouveau_num_serie below
				// uses NewNumSerieToBytes. Each parameter keeps its own encoder.
				case Module.ParametresIdentification.Num_serie:
					if(valeur is string) 
						trameDonnee = Convertion.NumSerieToBytes((string)valeur);								
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Vers_soft:
					if(valeur is float) 
						trameDonnee = Convertion.SingleToBytes((float)valeur);
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Build:
					if(valeur is int) 
						trameDonnee = Convertion.Int32ToBytes((int)valeur);
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				// Info_soft goes through StringToBytes with its flag set to true, unlike the
				// serial numbers, which use their own encoders.
				case Module.ParametresIdentification.Info_soft:
					if(valeur is string) 
						trameDonnee = Convertion.StringToBytes((string)valeur, true);												
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Nouveau_num_serie:
					if(valeur is string) 
						trameDonnee = Convertion.NewNumSerieToBytes((string)valeur);												
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;														
			}
			// The frame is built and sent even after a type mismatch, with an empty data block. A
			// successful exchange then replaces Erreur_Type_Format with the decoded result.
			byte[] trameCommande = Commande.TrameEcritureIdentification(adresseAppareil, destinataire, parametre, trameDonnee);
			// When no exchange takes place, the outcome depends on why. After a type mismatch with
			// a refused send, the method keeps Erreur_Type_Format. A closed link replaces that
			// with Erreur_Communication_Fermer inside ExecuterCommande.
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureIdentification(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Same type checks and outcome rules as the overload without a timeout.
		/// </summary>
		public Module.ResultatsComm EcritureIdentification(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.ParametresIdentification parametre, object valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameReponse = new byte[0];
			byte[] trameDonnee = new byte[0];
			switch(parametre)
			{
				case Module.ParametresIdentification.Code_produit:
					if(valeur is int) 
						trameDonnee = Convertion.Int32ToBytes((int)valeur);
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Num_serie:
					if(valeur is string) 
						trameDonnee = Convertion.NumSerieToBytes((string)valeur);								
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Vers_soft:
					if(valeur is float) 
						trameDonnee = Convertion.SingleToBytes((float)valeur);
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Build:
					if(valeur is int) 
						trameDonnee = Convertion.Int32ToBytes((int)valeur);
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Info_soft:
					if(valeur is string) 
						trameDonnee = Convertion.StringToBytes((string)valeur, true);												
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;
				case Module.ParametresIdentification.Nouveau_num_serie:
					if(valeur is string) 
						trameDonnee = Convertion.NewNumSerieToBytes((string)valeur);												
					else
						_result = Module.ResultatsComm.Erreur_Type_Format;
					break;														
			}
			// The frame is sent after a type mismatch too, with an empty data block, as in the
			// overload without a timeout.
			byte[] trameCommande = Commande.TrameEcritureIdentification(adresseAppareil, destinataire, parametre, trameDonnee);
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureIdentification(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Reads the protocol type and the protocol version in one exchange.
		/// </summary>
		public Module.ResultatsComm LectureVersionProtocole(byte adresseAppareil, Module.Destinations destinataire, out Module.TypeProtocole typeProtocole, out float version)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureVersionProtocole(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			// Defaults returned when nothing is decoded.
			typeProtocole = Module.TypeProtocole.Protocole_NORNEREN;
			version = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureVersionProtocole(trameReponse, out typeProtocole, out version);
			}
			return _result;
		}

		public Module.ResultatsComm LectureVersionProtocole(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out Module.TypeProtocole typeProtocole, out float version)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureVersionProtocole(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			typeProtocole = Module.TypeProtocole.Protocole_NORNEREN;
			version = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureVersionProtocole(trameReponse, out typeProtocole, out version);
			}
			return _result;
		}

		/// <summary>
		/// Reads how many certificates the device holds. On failure this is 0, the same as a device
		/// with none, so the result must be checked.
		/// </summary>
		public Module.ResultatsComm LectureNombreCertificat(byte adresseAppareil, Module.Destinations destinataire, out int nombreCertificat)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureNombreCertificat(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			nombreCertificat = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureNombreCertificat(trameReponse, out nombreCertificat);
			}
			return _result;
		}

		public Module.ResultatsComm LectureNombreCertificat(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out int nombreCertificat)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureNombreCertificat(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			nombreCertificat = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureNombreCertificat(trameReponse, out nombreCertificat);
			}
			return _result;
		}

		/// <summary>
		/// Reads one certificate by index. A default certificate is returned when no reply is
		/// decoded.
		/// </summary>
		public Module.ResultatsComm LectureCertificat(byte adresseAppareil, Module.Destinations destinataire, byte indexCertificat, out Module.InfosCertificat certificat)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureCertificat(adresseAppareil, destinataire, indexCertificat);
			byte[] trameReponse = new byte[0];
			certificat = new Module.InfosCertificat();
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureCertificat(trameReponse, out certificat);
			}
			return _result;
		}

		public Module.ResultatsComm LectureCertificat(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexCertificat, out Module.InfosCertificat certificat)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureCertificat(adresseAppareil, destinataire, indexCertificat);
			byte[] trameReponse = new byte[0];
			certificat = new Module.InfosCertificat();
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureCertificat(trameReponse, out certificat);
			}
			return _result;
		}

		/// <summary>
		/// Writes one certificate slot. The date goes to the builder unchanged, next to the
		/// narrowed type and period.
		/// </summary>
		public Module.ResultatsComm EcritureCertificat(byte adresseAppareil, Module.Destinations destinataire, byte indexCertificat, Module.InfosCertificat certificat)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// Type and period are cast to byte, so values above 255 are truncated when the frame
			// is built.
			byte[] trameCommande = Commande.TrameEcritureCertificat(adresseAppareil, destinataire, indexCertificat, (byte)certificat.type, certificat.date, (byte)certificat.periode);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureCertificat(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureCertificat(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexCertificat, Module.InfosCertificat certificat)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureCertificat(adresseAppareil, destinataire, indexCertificat, (byte)certificat.type, certificat.date, (byte)certificat.periode);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureCertificat(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// typeValeur goes into the request frame alongside the device address and destination.
		/// </summary>
		public Module.ResultatsComm LectureListeMesure(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur typeValeur, out Module.InfosMesure[] mesures)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeMesures(adresseAppareil, destinataire, typeValeur);
			byte[] trameReponse = new byte[0];
			mesures = new Module.InfosMesure[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeMesures(trameReponse, out mesures);
			}
			return _result;
		}

		public Module.ResultatsComm LectureListeMesure(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.TypesValeur typeValeur, out Module.InfosMesure[] mesures)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeMesures(adresseAppareil, destinataire, typeValeur);
			byte[] trameReponse = new byte[0];
			mesures = new Module.InfosMesure[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeMesures(trameReponse, out mesures);
			}
			return _result;
		}

		/// <summary>
		/// The whole array goes into one request frame, and its size is not limited in this method.
		/// </summary>
		public Module.ResultatsComm EcritureListeMesure(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur typeValeur, Module.InfosMesure[] mesures)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureListeMesures(adresseAppareil, destinataire, typeValeur, mesures);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureListeMesure(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureListeMesure(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.TypesValeur typeValeur, Module.InfosMesure[] mesures)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureListeMesures(adresseAppareil, destinataire, typeValeur, mesures);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureListeMesure(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Reads the values of the one measurement chosen by typeValeur and index. Several
		/// InfosValeur may come back for it.
		/// </summary>
		public Module.ResultatsComm LectureMesure(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur typeValeur, byte index, out Module.InfosValeur[] valeurs)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureMesures(adresseAppareil, destinataire, typeValeur, index);
			byte[] trameReponse = new byte[0];
			valeurs = new Module.InfosValeur[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureMesure(trameReponse, out valeurs);
			}
			return _result;
		}

		public Module.ResultatsComm LectureMesure(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.TypesValeur typeValeur, byte index, out Module.InfosValeur[] valeurs)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureMesures(adresseAppareil, destinataire, typeValeur, index);
			byte[] trameReponse = new byte[0];
			valeurs = new Module.InfosValeur[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureMesure(trameReponse, out valeurs);
			}
			return _result;
		}

		/// <summary>
		/// valeur is passed to the builder as an object with no conversion here, unlike
		/// EcritureRegistre, which converts before building.
		/// </summary>
		public Module.ResultatsComm EcritureMesure(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur typeValeur, byte index, object valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureMesure(adresseAppareil, destinataire, typeValeur, index, valeur);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureMesure(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureMesure(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.TypesValeur typeValeur, byte index, object valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureMesure(adresseAppareil, destinataire, typeValeur, index, valeur);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureMesure(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// A single command toggles adjustment mode for the given measurement. The caller must
		/// track whether it is starting or stopping.
		/// </summary>
		public Module.ResultatsComm DemmarageArretModeAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure)
		{
			// Only the measurement index is sent. Start and stop share one frame builder and one
			// decoder.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameDemmarerArreterModeAjustage(adresseAppareil, destinataire, indexMesure);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeDemmarageArretModeAjustage(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm DemmarageArretModeAjustage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameDemmarerArreterModeAjustage(adresseAppareil, destinataire, indexMesure);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeDemmarageArretModeAjustage(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// All three counts start at 0 and are set only by the decoder.
		/// </summary>
		public Module.ResultatsComm LectureNombrePointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, out int nbPointAjustage, out int nbCoeffMemoire, out int nbCoeffCalcule)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureNombrePointAjustage(adresseAppareil, destinataire, indexMesure);
			byte[] trameReponse = new byte[0];
			nbPointAjustage = 0;
			nbCoeffMemoire = 0;
			nbCoeffCalcule = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureNombrePointAjustage(trameReponse, out nbPointAjustage, out nbCoeffMemoire, out nbCoeffCalcule);
			}		
			return _result;
		}

		public Module.ResultatsComm LectureNombrePointAjustage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure, out int nbPointAjustage, out int nbCoeffMemoire, out int nbCoeffCalcule)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureNombrePointAjustage(adresseAppareil, destinataire, indexMesure);
			byte[] trameReponse = new byte[0];
			nbPointAjustage = 0;
			nbCoeffMemoire = 0;
			nbCoeffCalcule = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureNombrePointAjustage(trameReponse, out nbPointAjustage, out nbCoeffMemoire, out nbCoeffCalcule);
			}		
			return _result;
		}

		/// <summary>
		/// Reads one adjustment point of one measurement: its value, unit, parameter list and a
		/// tempo value.
		/// </summary>
		public Module.ResultatsComm LecturePointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, out float valeur, out Module.Unites unite, out Module.InfosParam[] parametres, out int tempo)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLecturePointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint);
			byte[] trameReponse = new byte[0];
			valeur = 0;
			unite = Module.Unites.NoUnit;
			tempo = 0;
			// Empty parameter array, not null, when no reply is decoded.
			parametres = new Module.InfosParam[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLecturePointAjustage(trameReponse, out valeur, out unite, out parametres, out tempo);
			}
			return _result;
		}

		public Module.ResultatsComm LecturePointAjustage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, out float valeur, out Module.Unites unite, out Module.InfosParam[] parametres, out int tempo)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLecturePointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint);
			byte[] trameReponse = new byte[0];
			valeur = 0;
			unite = Module.Unites.NoUnit;
			tempo = 0;
			parametres = new Module.InfosParam[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLecturePointAjustage(trameReponse, out valeur, out unite, out parametres, out tempo);
			}
			return _result;
		}

		/// <summary>
		/// nbValeur is a byte, so at most 255 goes into the frame. comptageMoyen stays 0 unless a
		/// reply is decoded.
		/// </summary>
		public Module.ResultatsComm ExecutionPointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, byte nbValeur, out int comptageMoyen)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameExecutionPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, nbValeur);
			byte[] trameReponse = new byte[0];
			comptageMoyen = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeExecutionPointAjustage(trameReponse, out comptageMoyen);
			}
			return _result;
		}

		public Module.ResultatsComm ExecutionPointAjustage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, byte nbValeur, out int comptageMoyen)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameExecutionPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, nbValeur);
			byte[] trameReponse = new byte[0];
			comptageMoyen = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeExecutionPointAjustage(trameReponse, out comptageMoyen);
			}
			return _result;
		}

		/// <summary>
		/// On failure etat is false and comptage and valeur are 0, which cannot be told apart from
		/// a decoded invalid point, so the result must be checked first.
		/// </summary>
		public Module.ResultatsComm LectureEtatPointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, out bool etat, out int comptage, out float valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureEtatPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint);
			byte[] trameReponse = new byte[0];
			etat = false;
			comptage = 0;
			valeur = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureEtatPointAjustage(trameReponse, out etat, out comptage, out valeur);
			}
			return _result;
		}

		public Module.ResultatsComm LectureEtatPointAjustage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, out bool etat, out int comptage, out float valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureEtatPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint);
			byte[] trameReponse = new byte[0];
			etat = false;
			comptage = 0;
			valeur = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureEtatPointAjustage(trameReponse, out etat, out comptage, out valeur);
			}
			return _result;
		}

		/// <summary>
		/// Writes back the same three items LectureEtatPointAjustage returns, but in the order
		/// flag, value, count instead of flag, count, value.
		/// </summary>
		public Module.ResultatsComm EcritureEtatPointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, bool valide, float valeurCorrige, int comptageMoyen)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// The flag is sent as one byte: 1 for valid, 0 otherwise.
			byte[] trameCommande = Commande.TrameEcritureEtatPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, Convert.ToByte(valide), valeurCorrige, comptageMoyen);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureEtatPointAjustage(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Timeout variant. The flag is converted the same way.
		/// </summary>
		public Module.ResultatsComm EcritureEtatPointAjustage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, bool valide, float valeurCorrige, int comptageMoyen)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureEtatPointAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, Convert.ToByte(valide), valeurCorrige, comptageMoyen);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande,  out trameReponse))
			{
				_result = Decode.DecodeEcritureEtatPointAjustage(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// The builder takes typeValeur before indexValeur, the reverse of this method's parameter
		/// order.
		/// </summary>
		public Module.ResultatsComm LectureValeurAjustageSpecifique(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, Module.TypeCoefficient typeCoeff, byte indexValeur, Module.TypesValeur typeValeur, out object valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureValeurSpecAjustage(adresseAppareil, destinataire, indexMesure, typeCoeff, typeValeur, indexValeur);
			byte[] trameReponse = new byte[0];
			valeur = null;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureValeurSpecAjustage(trameReponse, out valeur);
			}
			return _result;
		}

		/// <summary>
		/// Timeout variant, passing the arguments in the same reordered way.
		/// </summary>
		public Module.ResultatsComm LectureValeurAjustageSpecifique(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure, Module.TypeCoefficient typeCoeff, byte indexValeur, Module.TypesValeur typeValeur, out object valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureValeurSpecAjustage(adresseAppareil, destinataire, indexMesure, typeCoeff, typeValeur, indexValeur);
			byte[] trameReponse = new byte[0];
			valeur = null;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureValeurSpecAjustage(trameReponse, out valeur);
			}
			return _result;
		}

		/// <summary>
		/// The argument order differs from the frame builder's. typeValeur and typeCoeff are passed
		/// in the builder's order, not this method's.
		/// </summary>
		public Module.ResultatsComm EcritureValeurAjustageSpecifique(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, Module.TypesValeur typeValeur, Module.TypeCoefficient typeCoeff, byte indexValeur, object valeur)
		{
			// indexPoint is part of this write but not of the matching read,
			// LectureValeurAjustageSpecifique.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureValeurSpecAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, typeValeur, typeCoeff, indexValeur, valeur);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureValeurSpecAjustage(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureValeurAjustageSpecifique(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexMesure, byte indexPoint, Module.TypesValeur typeValeur, Module.TypeCoefficient typeCoeff, byte indexValeur, object valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureValeurSpecAjustage(adresseAppareil, destinataire, indexMesure, indexPoint, typeValeur, typeCoeff, indexValeur, valeur);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureValeurSpecAjustage(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Sends the init frame without reading any reply, because the device is expected to
		/// restart and may not answer. Ok means only that the frame was sent. A send that returns
		/// false leaves Erreur_Inconnue.
		/// </summary>
		public Module.ResultatsComm BootloaderInit(byte adresseAppareil, Module.Destinations destinataire)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// Built like any other command frame, but no reply buffer is ever filled for it.
			byte[] trameCommande = Commande.TrameBootloaderInitialisation(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			// The link is checked directly here because ExecuterCommande would also wait for a
			// reply.
			if(Communication.EstOuverte)
			{
                // Stale input is discarded before sending, as in ExecuterCommande.
                Communication.PurgeBuffers();
				if(Communication.EnvoyerTrame(trameCommande))
				{
					if(CommandeEnvoyer != null)
					{
						CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trameCommande));
					}				
					_result   = Module.ResultatsComm.Ok;
				}
			}
			else
			{
				// Set directly here, in the same way ExecuterCommande reports a closed link.
				_result   = Module.ResultatsComm.Erreur_Communication_Fermer;
			}
			return _result;
		}

		/// <summary>
		/// The reply is decoded by DecodeBootloaderSynchro alone, and no data comes back to the
		/// caller.
		/// </summary>
		public Module.ResultatsComm BootloaderSynchronisation(byte adresseAppareil, Module.Destinations destinataire)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderSynchronisation(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse) )
			{
				_result = Decode.DecodeBootloaderSynchro(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm BootloaderSynchronisation(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderSynchronisation(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderSynchro(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Erases from adresseDepart to adresseFin, and both go unchanged into the frame. The
		/// update takes them from BootloaderLectureInfos and calls the timeout overload instead.
		/// </summary>
		public Module.ResultatsComm BootloaderErase(byte adresseAppareil, Module.Destinations destinataire, int adresseDepart, int adresseFin)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderErase(adresseAppareil, destinataire, adresseDepart, adresseFin);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderErase(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm BootloaderErase(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresseDepart, int adresseFin)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderErase(adresseAppareil, destinataire, adresseDepart, adresseFin);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderErase(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// valeurs stays empty unless a reply is decoded.
		/// </summary>
		public Module.ResultatsComm BootloaderLecture(byte adresseAppareil, Module.Destinations destinataire, int adresseDepart, int longueur, out byte[] valeurs)
		{
			// Reads longueur bytes starting at adresseDepart. The update sequence does not use it
			// and writes without reading back.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderRead(adresseAppareil, destinataire, adresseDepart, longueur);
			byte[] trameReponse = new byte[0];
			valeurs = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderRead(trameReponse, out valeurs);
			}
			return _result;
		}

		public Module.ResultatsComm BootloaderLecture(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresseDepart, int longueur, out byte[] valeurs)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderRead(adresseAppareil, destinataire, adresseDepart, longueur);
			byte[] trameReponse = new byte[0];
			valeurs = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderRead(trameReponse, out valeurs);
			}
			return _result;
		}

		/// <summary>
		/// The packet goes out as is. Its size must fit the bootloader buffer;
		/// SimplifierMiseAJourAppareil keeps it 32 bytes under tailleBuffer.
		/// </summary>
		public Module.ResultatsComm BootloaderEcriture(byte adresseAppareil, Module.Destinations destinataire, int adresseDepart, byte[] valeurs)
		{
			// adresseDepart is the absolute target address. The update passes infos.adresseDepart
			// plus the file offset.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderWrite(adresseAppareil, destinataire, adresseDepart, valeurs);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderWrite(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm BootloaderEcriture(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int adresseDepart, byte[] valeurs)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderWrite(adresseAppareil, destinataire, adresseDepart, valeurs);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderWrite(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Fills adresseDepart, adresseFin and tailleBuffer. The update uses the first two as the
		/// erase range and the last one to size packets.
		/// </summary>
		public Module.ResultatsComm BootloaderLectureInfos(byte adresseAppareil, Module.Destinations destinataire, out Module.InfosBootloader infos)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderReadInfos(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			infos = new Module.InfosBootloader();
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderReadInfo(trameReponse, out infos);
			}
			return _result;
		}

		public Module.ResultatsComm BootloaderLectureInfos(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out Module.InfosBootloader infos)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameBootloaderReadInfos(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			infos = new Module.InfosBootloader();
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeBootloaderReadInfo(trameReponse, out infos);
			}
			return _result;
		}

		/// <summary>
		/// Returns the counts decoded from the reply, or an empty array, not null, on failure.
		/// </summary>
		public Module.ResultatsComm LectureListePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, out int[] comptages)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListePointAjustageSortie(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			comptages = new int[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListePointAjustageSortie(trameReponse, out comptages);
			}
			return _result;
		}

		public Module.ResultatsComm LectureListePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out int[] comptages)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListePointAjustageSortie(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			comptages = new int[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListePointAjustageSortie(trameReponse, out comptages);
			}
			return _result;
		}	

		/// <summary>
		/// indexSortie, indexPoint, typeSortie and valeur go into one frame, and only a status
		/// comes back.
		/// </summary>
		public Module.ResultatsComm EcriturePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, byte indexSortie, byte indexPoint, Module.TypeSortie typeSortie, float valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcriturePointAjustageSortie(adresseAppareil, destinataire, indexSortie, indexPoint, typeSortie, valeur);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePointAjustageSortie(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcriturePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSortie, byte indexPoint, Module.TypeSortie typeSortie, float valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcriturePointAjustageSortie(adresseAppareil, destinataire, indexSortie, indexPoint, typeSortie, valeur);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePointAjustageSortie(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// comptage and valeur default to 0 when no reply is decoded.
		/// </summary>
		public Module.ResultatsComm LecturePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, byte indexSortie, byte indexPoint, Module.TypeSortie typeSortie, out int comptage, out float valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLecturePointAjustageSortie(adresseAppareil, destinataire, indexSortie, indexPoint, typeSortie);
			byte[] trameReponse = new byte[0];
			comptage = 0;
			valeur = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLecturePointAjustageSortie(trameReponse, out comptage, out valeur);
			}
			return _result;
		}

		public Module.ResultatsComm LecturePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSortie, byte indexPoint, Module.TypeSortie typeSortie, out int comptage, out float valeur)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLecturePointAjustageSortie(adresseAppareil, destinataire, indexSortie, indexPoint, typeSortie);
			byte[] trameReponse = new byte[0];
			comptage = 0;
			valeur = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLecturePointAjustageSortie(trameReponse, out comptage, out valeur);
			}
			return _result;
		}

		/// <summary>
		/// Returns the language codes plus nbMots and nbMaxMots. On failure the array is empty and
		/// both counts are 0.
		/// </summary>
		public Module.ResultatsComm LectureListeLangues(byte adresseAppareil, Module.Destinations destinataire, out string[] langues, out int nbMots, out int nbMaxMots)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeLangues(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			langues = new string[0];
			nbMots = 0;
			nbMaxMots = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeLangues(trameReponse, out langues, out nbMots, out nbMaxMots);
			}
			return _result;
		}

		public Module.ResultatsComm LectureListeLangues(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out string[] langues, out int nbMots, out int nbMaxMots)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeLangues(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			langues = new string[0];
			nbMots = 0;
			nbMaxMots = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeLangues(trameReponse, out langues, out nbMots, out nbMaxMots);
			}
			return _result;
		}

		/// <summary>
		/// indexTraduction is a ushort, so entries 0 to 65535 can be addressed per language.
		/// traduction is an empty string on failure.
		/// </summary>
		public Module.ResultatsComm LectureTraduction(byte adresseAppareil, Module.Destinations destinataire, byte indexLangue, ushort indexTraduction, out string traduction)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureTraduction(adresseAppareil, destinataire, indexLangue, indexTraduction);
			byte[] trameReponse = new byte[0];
			traduction = "";
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureTraduction(trameReponse, out traduction);
			}
			return _result;
		}

		public Module.ResultatsComm LectureTraduction(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexLangue, ushort indexTraduction, out string traduction)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureTraduction(adresseAppareil, destinataire, indexLangue, indexTraduction);
			byte[] trameReponse = new byte[0];
			traduction = "";
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureTraduction(trameReponse, out traduction);
			}
			return _result;
		}	
	
		/// <summary>
		/// versionAttendue is the version the device reports back in its reply. It stays 0 when no
		/// reply is decoded.
		/// </summary>
		public Module.ResultatsComm EcritureLangue(byte adresseAppareil, Module.Destinations destinataire, byte indexLangue, string codeLangue, float version, Module.FormatISOCodePays format, out float versionAttendue)
		{
			// The language slot, code, version and ISO code format are sent together in one frame.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureLangue(adresseAppareil, destinataire, indexLangue, codeLangue, version, format);
			byte[] trameReponse = new byte[0];
			versionAttendue = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureLangue(trameReponse, out versionAttendue);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureLangue(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexLangue, string codeLangue, float version, Module.FormatISOCodePays format, out float versionAttendue)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureLangue(adresseAppareil, destinataire, indexLangue, codeLangue, version, format);
			byte[] trameReponse = new byte[0];
			versionAttendue = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureLangue(trameReponse, out versionAttendue);
			}
			return _result;
		}	
	
		/// <summary>
		/// Writes one translation string at the same indexLangue and indexTraduction pair that
		/// LectureTraduction reads.
		/// </summary>
		public Module.ResultatsComm EcritureTraduction(byte adresseAppareil, Module.Destinations destinataire, byte indexLangue, ushort indexTraduction, string traduction)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureTraduction(adresseAppareil, destinataire, indexLangue, indexTraduction, traduction);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureTraduction(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureTraduction(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexLangue, ushort indexTraduction, string traduction)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureTraduction(adresseAppareil, destinataire, indexLangue, indexTraduction, traduction);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureTraduction(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// A byte count, so at most 255 sequences can be reported.
		/// </summary>
		public Module.ResultatsComm LectureNombreSequence(byte adresseAppareil, Module.Destinations destinataire, out byte nbSequence)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureNombreSequence(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			nbSequence = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureNombreSequence(trameReponse, out nbSequence);
			}
			return _result;
		}

		public Module.ResultatsComm LectureNombreSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out byte nbSequence)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureNombreSequence(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			nbSequence = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureNombreSequence(trameReponse, out nbSequence);
			}
			return _result;
		}

		/// <summary>
		/// Reads one sequence by index, or returns a default Sequence on failure.
		/// </summary>
		public Module.ResultatsComm LectureSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, out Module.Sequence sequence)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureSequence(adresseAppareil, destinataire, indexSequence);
			byte[] trameReponse = new byte[0];
			sequence = new Module.Sequence();
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureSequence(trameReponse, out sequence);
			}
			return _result;
		}

		public Module.ResultatsComm LectureSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, out Module.Sequence sequence)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureSequence(adresseAppareil, destinataire, indexSequence);
			byte[] trameReponse = new byte[0];
			sequence = new Module.Sequence();
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureSequence(trameReponse, out sequence);
			}
			return _result;
		}

		/// <summary>
		/// Name, delay, unit and step clearing all decode their reply with DecodeEcritureSequence.
		/// </summary>
		public Module.ResultatsComm EcritureNomSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, string nom)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureNomSequence(adresseAppareil, destinataire, indexSequence, nom);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureNomSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, string nom)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureNomSequence(adresseAppareil, destinataire, indexSequence, nom);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// delai is a ushort, so a value from 0 to 65535 goes into the frame.
		/// </summary>
		public Module.ResultatsComm EcritureDelaiSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, ushort delai)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureDelaiSequence(adresseAppareil, destinataire, indexSequence, delai);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureDelaiSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, ushort delai)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureDelaiSequence(adresseAppareil, destinataire, indexSequence, delai);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}	
	
		/// <summary>
		/// unite is passed to the builder as the enum value given.
		/// </summary>
		public Module.ResultatsComm EcritureUniteSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, Module.Unites unite)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureUniteSequence(adresseAppareil, destinataire, indexSequence, unite);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcritureUniteSequence(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, Module.Unites unite)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureUniteSequence(adresseAppareil, destinataire, indexSequence, unite);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Clears the steps of one sequence. The reply goes through the sequence decoder, not the
		/// step decoder used by the four step edits below.
		/// </summary>
		public Module.ResultatsComm EffacerPaliers(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameSupprimerPaliers(adresseAppareil, destinataire, indexSequence);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EffacerPaliers(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameSupprimerPaliers(adresseAppareil, destinataire, indexSequence);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureSequence(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Adds a step without an index, unlike InsertionPalier and ModificationPalier, which take
		/// indexPalier.
		/// </summary>
		public Module.ResultatsComm AjoutPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, float palier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameAjoutPalier(adresseAppareil, destinataire, indexSequence, palier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm AjoutPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, float palier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameAjoutPalier(adresseAppareil, destinataire, indexSequence, palier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// indexPalier gives the position for the new step value palier.
		/// </summary>
		public Module.ResultatsComm InsertionPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier, float palier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameInsertionPalier(adresseAppareil, destinataire, indexSequence, indexPalier, palier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm InsertionPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, byte indexPalier, float palier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameInsertionPalier(adresseAppareil, destinataire, indexSequence, indexPalier, palier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Replaces the value of step indexPalier with palier.
		/// </summary>
		public Module.ResultatsComm ModificationPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier, float palier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameModificationPalier(adresseAppareil, destinataire, indexSequence, indexPalier, palier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm ModificationPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, byte indexPalier, float palier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameModificationPalier(adresseAppareil, destinataire, indexSequence, indexPalier, palier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Removes step indexPalier, and no value is sent.
		/// </summary>
		public Module.ResultatsComm SuppressionPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameSuppressionPalier(adresseAppareil, destinataire, indexSequence, indexPalier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm SuppressionPalier(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexSequence, byte indexPalier)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameSuppressionPalier(adresseAppareil, destinataire, indexSequence, indexPalier);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePalier(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// The decoder's out parameters come in a different order from this method's: date comes
		/// first there.
		/// </summary>
		public Module.ResultatsComm LectureTableEtalonnage(byte adresseAppareil, Module.Destinations destinataire, out Module.TypeEtalonnage typeEtalonnage, out DateTime dateEtalonnage, out Module.Unites uniteEtalonnage, out byte nbPointsEtalonnage)
		{
			// Reset before the out defaults, which are returned unchanged when no reply is
			// decoded.
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureTableEtalonnage(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			typeEtalonnage = Module.TypeEtalonnage.Aucun;
			// Fixed default DateTime, returned when no reply is decoded.
			dateEtalonnage = new DateTime(2000,1,1);
			uniteEtalonnage = Module.Unites.NoUnit;
			nbPointsEtalonnage = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureTableEtalonnage(trameReponse, out dateEtalonnage, out typeEtalonnage, out uniteEtalonnage, out nbPointsEtalonnage);
			}
			return _result;
		}

		public Module.ResultatsComm LectureTableEtalonnage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out Module.TypeEtalonnage typeEtalonnage, out DateTime dateEtalonnage, out Module.Unites uniteEtalonnage, out byte nbPointsEtalonnage)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureTableEtalonnage(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			typeEtalonnage = Module.TypeEtalonnage.Aucun;
			dateEtalonnage = new DateTime(2000,1,1);
			uniteEtalonnage = Module.Unites.NoUnit;
			nbPointsEtalonnage = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureTableEtalonnage(trameReponse, out dateEtalonnage, out typeEtalonnage, out uniteEtalonnage, out nbPointsEtalonnage);
			}
			return _result;
		}

		/// <summary>
		/// Reads one calibration point as a measured value and its reference value, both 0 on
		/// failure.
		/// </summary>
		public Module.ResultatsComm LecturePointEtalonnage(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint, out float mesure, out float etalon)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLecturePointEtalonnage(adresseAppareil, destinataire, indexPoint);
			byte[] trameReponse = new byte[0];
			mesure = 0;
			etalon = 0;
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLecturePointEtalonnage(trameReponse, out mesure, out etalon);
			}
			return _result;
		}

		public Module.ResultatsComm LecturePointEtalonnage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexPoint, out float mesure, out float etalon)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLecturePointEtalonnage(adresseAppareil, destinataire, indexPoint);
			byte[] trameReponse = new byte[0];
			mesure = 0;
			etalon = 0;
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLecturePointEtalonnage(trameReponse, out mesure, out etalon);
			}
			return _result;
		}

		/// <summary>
		/// Writes the calibration header only. The points are written one by one with
		/// EciturePointEtalonnage.
		/// </summary>
		public Module.ResultatsComm EcitureTableEtalonnage(byte adresseAppareil, Module.Destinations destinataire, DateTime date, Module.TypeEtalonnage type, Module.Unites unite, byte nbPoint)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// The builder takes nbPoint before unite, the reverse of this method's parameters.
			byte[] trameCommande = Commande.TrameEcritureTableEtalonnage(adresseAppareil, destinataire, date, type, nbPoint, unite);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureTableEtalonnage(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcitureTableEtalonnage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, DateTime date, Module.TypeEtalonnage type, Module.Unites unite, byte nbPoint)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureTableEtalonnage(adresseAppareil, destinataire, date, type, nbPoint, unite);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureTableEtalonnage(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Writes the measured and reference values of point indexPoint, mirroring
		/// LecturePointEtalonnage.
		/// </summary>
		public Module.ResultatsComm EciturePointEtalonnage(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint, float mesure, float etalon)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcriturePointEtalonnage(adresseAppareil, destinataire, indexPoint, mesure, etalon);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePointEtalonnage(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EciturePointEtalonnage(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, byte indexPoint, float mesure, float etalon)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcriturePointEtalonnage(adresseAppareil, destinataire, indexPoint, mesure, etalon);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcriturePointEtalonnage(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// mode and fuite are sent together in one frame, with only a status coming back.
		/// </summary>
		public Module.ResultatsComm EcitureModeEtFuite(byte adresseAppareil, Module.Destinations destinataire, Module.TypeMode mode, Module.TypeFuite fuite)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureModeEtFuite(adresseAppareil, destinataire, mode, fuite);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureModeEtFuite(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm EcitureModeEtFuite(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, Module.TypeMode mode, Module.TypeFuite fuite)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameEcritureModeEtFuite(adresseAppareil, destinataire, mode, fuite);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeEcritureModeEtFuite(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Returns an empty array unless a reply is decoded.
		/// </summary>
		public Module.ResultatsComm LectureListeCampagne(byte adresseAppareil, Module.Destinations destinataire, out Module.InfosListeCampagne[] campagnes)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeCampagne(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			campagnes = new Module.InfosListeCampagne[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeCampagnes(trameReponse, out campagnes);
			}
			return _result;
		}

		public Module.ResultatsComm LectureListeCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, out Module.InfosListeCampagne[] campagnes)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameLectureListeCampagne(adresseAppareil, destinataire);
			byte[] trameReponse = new byte[0];
			campagnes = new Module.InfosListeCampagne[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeLectureListeCampagnes(trameReponse, out campagnes);
			}
			return _result;
		}

		public Module.ResultatsComm SuppressionCampagne(byte adresseAppareil, Module.Destinations destinataire, int codeCampagne)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// The code identifies a single campaign; the date-packed variant below reuses the same
			// frame with a different deletion type.
			byte[] trameCommande = Commande.TrameSuppressionCampagne(adresseAppareil, destinataire, Module.TypeSuppressionCampagne.Campagne_unique, codeCampagne);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeSuppressionCampagne(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm SuppressionCampagne(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, int codeCampagne)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameSuppressionCampagne(adresseAppareil, destinataire, Module.TypeSuppressionCampagne.Campagne_unique, codeCampagne);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeSuppressionCampagne(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm SuppressionCampagnesParDate(byte adresseAppareil, Module.Destinations destinataire, DateTime dateCampagne)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// The packed bits are added into data one by one, and nothing else writes to it before
			// the frame is built.
			int data = 0;
			// Convert.ToByte throws OverflowException when the year is before 2000 or after 2255,
			// so such dates never reach the device.
			byte temp = Convert.ToByte(dateCampagne.Year - 2000);
			// A month of 1 to 12 and a day of 1 to 31 always fit in a byte, so only the year
			// conversion can overflow.
			byte mois = Convert.ToByte(dateCampagne.Month);  
			byte jour = Convert.ToByte(dateCampagne.Day);

			// Packs the date for a by-date campaign deletion. Bit k of each field is multiplied by
			// its own mask, so it lands two-fold higher rather than being shifted by a constant.
			// For the year offset, bit k goes to bit 2k. Month bits 0 to 3 go to bits 8, 10, 12
			// and 14. Day bits 0 to 4 go to bits 12, 14, 16, 18 and 20. Example: year offset 23,
			// month 5, day 17 gives 277 + 4352 + 4096 + 1048576 = 1057301. Both overloads must
			// keep exactly this packing.
			data += temp & 0x01;
			data += (temp & 0x02) * 0x02;
			data += (temp & 0x04) * 0x04;
			data += (temp & 0x08) * 0x08;
			data += (temp & 0x10) * 0x10;
			data += (temp & 0x20) * 0x20;
			data += (temp & 0x40) * 0x40;
			data += (temp & 0x80) * 0x80;
			data += (mois & 0x01) * 0x100;
			data += (mois & 0x02) * 0x200;    
			data += (mois & 0x04) * 0x400;
			data += (mois & 0x08) * 0x800;
			data += (jour & 0x01) * 0x1000;
			data += (jour & 0x02) * 0x2000;    
			data += (jour & 0x04) * 0x4000;
			data += (jour & 0x08) * 0x8000;
			data += (jour & 0x10) * 0x10000;

			// The packed date takes the place of the campaign code in the same frame builder used
			// by the other deletions.
			byte[] trameCommande = Commande.TrameSuppressionCampagne(adresseAppareil, destinataire, Module.TypeSuppressionCampagne.Campagne_date_identique, data);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeSuppressionCampagne(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm SuppressionCampagnesParDate(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande, DateTime dateCampagne)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			int data = 0;
			// Years outside 2000 to 2255 throw here, before anything is sent.
			byte temp = Convert.ToByte(dateCampagne.Year - 2000);
			byte mois = Convert.ToByte(dateCampagne.Month);  
			byte jour = Convert.ToByte(dateCampagne.Day);

			// Same packing as the overload without a timeout; the two must stay identical.
			data += temp & 0x01;
			data += (temp & 0x02) * 0x02;
			data += (temp & 0x04) * 0x04;
			data += (temp & 0x08) * 0x08;
			data += (temp & 0x10) * 0x10;
			data += (temp & 0x20) * 0x20;
			data += (temp & 0x40) * 0x40;
			data += (temp & 0x80) * 0x80;
			data += (mois & 0x01) * 0x100;
			data += (mois & 0x02) * 0x200;    
			data += (mois & 0x04) * 0x400;
			data += (mois & 0x08) * 0x800;
			data += (jour & 0x01) * 0x1000;
			data += (jour & 0x02) * 0x2000;    
			data += (jour & 0x04) * 0x4000;
			data += (jour & 0x08) * 0x8000;
			data += (jour & 0x10) * 0x10000;

			// Same frame and deletion type as the overload without a timeout.
			byte[] trameCommande = Commande.TrameSuppressionCampagne(adresseAppareil, destinataire, Module.TypeSuppressionCampagne.Campagne_date_identique, data);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeSuppressionCampagne(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Deletes every campaign in one command.
		/// </summary>
		public Module.ResultatsComm SuppressionCampagnes(byte adresseAppareil, Module.Destinations destinataire)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			// Zero is sent as the code because the deletion type already selects every campaign.
			byte[] trameCommande = Commande.TrameSuppressionCampagne(adresseAppareil, destinataire, Module.TypeSuppressionCampagne.Toutes_les_campagnes, 0);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, out trameReponse))
			{
				_result = Decode.DecodeSuppressionCampagne(trameReponse);
			}
			return _result;
		}

		public Module.ResultatsComm SuppressionCampagnes(byte adresseAppareil, Module.Destinations destinataire, int tempoCommande)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			byte[] trameCommande = Commande.TrameSuppressionCampagne(adresseAppareil, destinataire, Module.TypeSuppressionCampagne.Toutes_les_campagnes, 0);
			byte[] trameReponse = new byte[0];
			if(ExecuterCommande(trameCommande, tempoCommande, out trameReponse))
			{
				_result = Decode.DecodeSuppressionCampagne(trameReponse);
			}
			return _result;
		}

		/// <summary>
		/// Returns one entry per 4-way switch whose component read succeeded. A switch whose read
		/// fails is skipped but its result is kept, so the returned result reflects the last read
		/// made. An empty array with Ok means no 4-way switch was listed.
		/// </summary>
		public Module.ResultatsComm SimplifierLectureEtatsSwitch(byte adresseAppareil, Module.Destinations destinataire, out Module.InfosSwitch[] switchs)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
			Module.InfosLectureListeComposant[] composants = new Module.InfosLectureListeComposant[0];
			// Grows only for switches whose read returned Ok.
			List<Module.InfosSwitch> liste = new List<Module.InfosSwitch>();
			// If listing the components fails, no component is read and an empty array is returned
			// with that error.
			_result = LectureListeComposant(adresseAppareil, destinataire, out composants);
			if(_result == Module.ResultatsComm.Ok)
			{
				foreach(Module.InfosLectureListeComposant compo in composants)
				{
					// Components of any other type are ignored.
					if(compo.type == Module.TypeComposant.Switch_4_voies)
					{
						// A new entry per switch, so earlier entries in the list are not
						// overwritten.
						Module.InfosSwitch eta = new Module.InfosSwitch();
						Module.InfosComposant tampon;
						eta.etats = new bool[4];
						tampon = new Module.InfosComposant();
						// Each read overwrites _result. Example: with two switches, if the first
						// read fails and the second succeeds, the method returns Ok with one
						// entry.
						_result = LectureComposant(adresseAppareil, destinataire, compo.index, out tampon);
						if(_result == Module.ResultatsComm.Ok)
						{
							// The component value must fit in a byte, or Convert.ToByte throws.
							// Only the four low bits are kept, bit 0 giving way 0. Example: value
							// 0x0A gives false, true, false, true.
							byte[] temp = {Convert.ToByte(tampon.valeur)};
							BitArray bits = new BitArray(temp);
							eta.etats[0] = bits[0];
							eta.etats[1] = bits[1];
							eta.etats[2] = bits[2];
							eta.etats[3] = bits[3];
							liste.Add(eta);
						}
					}
				}
			}
			// Reached on every path, so switchs is never null.
			switchs = liste.ToArray();
			return _result;
		}

		/// <summary>
		/// Updates the firmware through the bootloader in a fixed order: init, reconnect,
		/// synchronise, read infos, erase, then write the file in packets. Each step runs only if
		/// the step before it returned Ok. The first failing step's result is returned. A missing
		/// file throws FileNotFoundException instead of returning a result. A closed link returns
		/// Erreur_Communication_Fermer before anything is sent. Because BootloaderInit does not
		/// wait for a reply, nbEssai, tempoRedemmarage and tempoErase are the only controls on
		/// pacing.
		/// </summary>
		public Module.ResultatsComm SimplifierMiseAJourAppareil(byte adresseAppareil, Module.Destinations destinataire, string fichierDeMiseAJour, Avancement methodeGestionProgression, byte nbEssai, int limiteMaxTaillePaquet, int tempoRedemmarage, int tempoErase)
		{
			_result = Module.ResultatsComm.Erreur_Inconnue;
            // Both stay null until the link is found open, and they are closed only inside that
            // branch.
            FileStream flux = null;
            BinaryReader lecteur = null;
			Module.InfosBootloader infos = new Module.InfosBootloader();
            // Default packet ceiling in bytes when the caller passes zero or a negative limit.
            int limiteMaxTrameOctet = 252;
            // Example: a limiteMaxTaillePaquet of 128 gives a ceiling of 128, while 0 keeps 252.
            if (limiteMaxTaillePaquet > 0) limiteMaxTrameOctet = limiteMaxTaillePaquet;
            // File.Exists also returns false for a null or invalid path, or one the process cannot
            // access. Each of those ends in the FileNotFoundException below.
            if (File.Exists(fichierDeMiseAJour))
            {
                // Checked before the file is opened, so a closed link leaves the file untouched.
                if (Communication.EstOuverte)
                {                    
                    // Clears stale input before the bootloader sequence, and BootloaderInit purges
                    // again before it sends.
                    Communication.PurgeBuffers();
                    // FileMode.Open throws if the file vanished after the File.Exists check. The
                    // stream and reader are closed further down only on the normal path. An
                    // exception thrown between here and there leaves them open.
                    flux = new FileStream(fichierDeMiseAJour, FileMode.Open);
                    // Reads the update file in sequence. Each packet read below advances it by the
                    // bytes returned.
                    lecteur = new BinaryReader(flux);

                    // BootloaderInit only sends; it does not read a reply. Ok here means only that
                    // the frame left the port, not that the device entered its bootloader.
                    _result = BootloaderInit(adresseAppareil, destinataire);
                    // A failed init skips every later step, and the file is still closed below.
                    if (_result == Module.ResultatsComm.Ok)
                    {
                        //ON DOIS RECONNECTER LE PORT
                        Communication.Fermer();
                        // A tempoRedemmarage too short for the device to restart makes the
                        // synchronisation below fail, and the whole update stops before anything
                        // is erased.
                        System.Threading.Thread.Sleep(tempoRedemmarage); //On attend redemmarrage de l'appareil
                        // EstOuverte is not checked after reopening. If the link is still closed,
                        // the synchronisation below returns Erreur_Communication_Fermer and the
                        // update stops.
                        Communication.Ouvrir();

                        // Synchronisation is the first exchange that expects an answer from the
                        // bootloader. It uses the link's current read timeout.
                        _result = BootloaderSynchronisation(adresseAppareil, destinataire);
                        // A failure here skips the infos, the erase and the writing, and also the
                        // restart frame, which is sent only inside this branch.
                        if (_result == Module.ResultatsComm.Ok)
                        {
                            // The bootloader infos give the flash range to erase, adresseDepart to
                            // adresseFin, and tailleBuffer, which sizes the packets. Nothing after
                            // this step can run without them.
                            _result = BootloaderLectureInfos(adresseAppareil, destinataire, out infos);
                            if (_result != Module.ResultatsComm.Ok)
                            {
                                // One more attempt. Its result replaces the first, and the pause
                                // comes after it, not before.
                                _result = BootloaderLectureInfos(adresseAppareil, destinataire, out infos);
                                Thread.Sleep(100);
                            }
                            if (_result == Module.ResultatsComm.Ok)
                            {
                                // The erase uses tempoErase as its read timeout. The caller's
                                // tempoErase must cover the whole erase of the range, or the reply
                                // is lost and the update stops.
                                _result = BootloaderErase(adresseAppareil, destinataire, tempoErase, infos.adresseDepart, infos.adresseFin);
                                if (_result != Module.ResultatsComm.Ok)
                                {
                                    // One retry of the erase, with the same range and timeout.
                                    _result = BootloaderErase(adresseAppareil, destinataire, tempoErase, infos.adresseDepart, infos.adresseFin);
                                    Thread.Sleep(100);
                                }

                                // Writing starts only after an acknowledged erase.
                                if (_result == Module.ResultatsComm.Ok)
                                {
                                    // Packet length is the device buffer minus 32, capped by
                                    // limiteMaxTrameOctet. Example: tailleBuffer 512 and the
                                    // default ceiling 252 give min(480, 252) = 252. If
                                    // tailleBuffer is 32 or less, the length is zero or negative,
                                    // and the loop below never advances.
                                    int longueurPaquet = Math.Min((infos.tailleBuffer - 32), limiteMaxTrameOctet);
                                    // Bytes of the file not yet written. It shrinks only after a
                                    // packet is acknowledged.
                                    int restant = (int)flux.Length;
                                    // The retry budget is reset to nbEssai after every
                                    // acknowledged packet, so it counts failures per packet, not
                                    // per update. With nbEssai 0, the do-while decrements to -1
                                    // and keeps retrying until a write succeeds.
                                    int essai = nbEssai;
                                    // The offset in the file is added to adresseDepart, so the
                                    // file is written as one contiguous image starting at the
                                    // bootloader's start address. Example: packets of 252 bytes go
                                    // to adresseDepart+0, +252, +504 and so on.
                                    for (int adresse = 0; adresse < flux.Length; adresse += longueurPaquet)
                                    {
                                        // The last packet is shortened to what remains. Example: a
                                        // 1000-byte file in 252-byte packets ends with 1000 -
                                        // 3*252 = 244 bytes. From then on longueurPaquet stays
                                        // shortened, which matters only because the loop then
                                        // ends.
                                        if (restant < longueurPaquet) longueurPaquet = restant;
                                        // A fresh array per packet, so a shortened last packet has
                                        // exactly the right length.
                                        byte[] paquet = new byte[longueurPaquet];
                                        // Copying a fixed number of bytes assumes ReadBytes
                                        // returned the full length. A shorter read would make
                                        // Array.Copy throw.
                                        Array.Copy(lecteur.ReadBytes(longueurPaquet), 0, paquet, 0, longueurPaquet);

                                        // The same packet is resent to the same address on each
                                        // retry. The reader is not advanced again, so a retry
                                        // never skips data.
                                        do
                                        {
                                            // Uses the overload without a timeout, so each packet
                                            // waits only as long as the link's current read
                                            // timeout allows.
                                            _result = BootloaderEcriture(adresseAppareil, destinataire, infos.adresseDepart + adresse, paquet);
                                            if (_result == Module.ResultatsComm.Ok)
                                            {
                                                // Progress is reported before restant is decreased,
                                                // so the first call reports 0 and the last reports
                                                // total minus the final packet, never the full
                                                // total. methodeGestionProgression is invoked
                                                // without a null check, so it must be supplied.
                                                methodeGestionProgression((int)flux.Length - restant, (int)flux.Length);
                                                // Subtracted after the progress report, so the
                                                // shortened last packet brings restant to exactly 0.
                                                restant -= longueurPaquet;
                                                essai = nbEssai;
                                                // Leaves only the do-while loop. The for loop then
                                                // moves on to the next offset.
                                                break;
                                            }
                                            else
                                            {
                                                // Example: nbEssai 3 allows three attempts per
                                                // packet. After the third failure essai reaches 0
                                                // and the do-while ends with the failing result.
                                                essai--;
                                                Thread.Sleep(100);
                                            }
                                        } while (essai != 0);
                                        // Once a packet exhausts its retries, the remaining
                                        // packets are not sent. The failing result becomes the
                                        // method's result.
                                        if (_result != Module.ResultatsComm.Ok) break;
                                    }
                                }
                            }
                            //ON DEMMARRE L'APPAREIL SI IL EST EN MODE BOOTMODE
                            // The restart sets _result to Ok once sent, so the update's result is kept across it.
                            Module.ResultatsComm resultatMaj = _result;
                            // Sent to device address 0 rather than adresseAppareil. It runs
                            // whatever happened after synchronisation, including a failed erase or
                            // packet, and its own result is discarded.
                            BootloaderInit(0, destinataire);
                            _result = resultatMaj;
                        }
                    }
                    // The reader and stream are released on both the success and the failure paths
                    // inside the open-link branch.
                    lecteur.Close();
                    // The reader's Close already closed the underlying stream, so these further
                    // Close and Dispose calls on it change nothing.
                    flux.Close();
                    flux.Dispose();
                }
                else
                {
                    // The file is not opened in this case.
                    _result = Module.ResultatsComm.Erreur_Communication_Fermer;
                }
            }
            else
            {
                // Thrown instead of returning a result, so DernierResultat keeps Erreur_Inconnue.
                throw new FileNotFoundException("Le fichier spécifié n'à pas été trouver");
            }
			// After a full run this holds the result of the last packet write.
			return _result;
		}
		
		/// <summary>
		/// Shared send-and-receive step used by every command. It returns true once the frame is
		/// sent, whatever the reply holds. Callers leave their result as Erreur_Inconnue when it
		/// returns false, unless the link was closed.
		/// </summary>
		private bool ExecuterCommande(byte[] trame, out byte[] reponse)
		{
			// Stays false until the frame has actually been sent.
			bool resultat = false;
			// Empty reply for the closed-link and refused-send paths.
			reponse = new byte[0];
			// A closed link is reported through the field, not through an exception.
			if(Communication.EstOuverte)
			{
                // Stale bytes from an earlier exchange are dropped before sending, so that
                // LireReponse does not return them as the answer to this frame.
                Communication.PurgeBuffers();
				// A false return from EnvoyerTrame leaves resultat false without touching _result,
				// which the caller had already set to Erreur_Inconnue.
				if(Communication.EnvoyerTrame(trame))
				{
					// Handlers run synchronously on the calling thread, between send and read. A
					// slow handler eats into the device's reply time.
					if(CommandeEnvoyer != null)
					{
						CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
					}				
					// Whatever LireReponse returns, possibly empty on timeout, is handed to the
					// decoder. The decoder is what turns a missing reply into an error.
					reponse = Communication.LireReponse();
					if(ReponseRecu != null)
					{
						ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
					}
					// Set only after both events have run, so an exception in a handler leaves the
					// command without a decode.
					resultat = true;
				}
			}
			else
			{
				// Setting the field here is what lets a caller return Erreur_Communication_Fermer:
				// callers skip their decode when false is returned and return this field.
				_result = Module.ResultatsComm.Erreur_Communication_Fermer;
			}

			return resultat;
		}

		/// <summary>
		/// Same as the overload above, with the link's read timeout replaced for this one exchange.
		/// </summary>
		private bool ExecuterCommande(byte[] trame, int tempo, out byte[] reponse)
		{
			// Same contract as the overload above; only the timeout handling differs.
			bool resultat = false;
			// The previous timeout is saved and restored at the end, so a per-command tempo never
			// leaks into later commands. An exception thrown by the link or a handler skips the
			// restore and leaves tempo in place.
			int save = Communication.TimeoutLecture;
			// The timeout is set even when the link is closed; it is restored before returning in
			// that case too.
			Communication.TimeoutLecture = tempo;
			reponse = new byte[0];
			// Same closed-link and refused-send handling as the overload above.
			if(Communication.EstOuverte)
			{
                Communication.PurgeBuffers();
				if(Communication.EnvoyerTrame(trame))
				{
					if(CommandeEnvoyer != null)
					{
						CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
					}				
					// This read is the step that tempo governs.
					reponse = Communication.LireReponse();					
					if(ReponseRecu != null)
					{
						ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
					}
					resultat = true;
				}
			}
			else
			{
				_result = Module.ResultatsComm.Erreur_Communication_Fermer;
			}
			// Restoring the saved timeout, even after a failed send.
			Communication.TimeoutLecture = save;
			// The caller decodes after the restore, so the decoding itself is not affected by
			// tempo.
			return resultat;
		}
	}
}
