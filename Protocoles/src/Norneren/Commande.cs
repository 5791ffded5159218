using System;

namespace Protocoles.Norneren
{
	/// <summary>
	/// Classe statique pour la créations des trames envoyés par le PC
	/// </summary>
	public static class Commande
	{
		/// <summary>
		/// Every frame begins with a five-byte header: length high, length low, destination module,
		/// function code, device address. The fixed size of 7 is that header plus two trailing
		/// bytes that no method here writes. A payload always starts at index 5, and its byte count
		/// is added to this constant.
		/// </summary>
		private const int TRAME_TAILLE_FIXE = 7;
		#region Trames indépendantes des modules
		#region Trames de lecture
		/// <summary>
		/// Renvoi la trame pour la lecture de l'identification
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureIdentification(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			// The total frame length, checksum bytes included, is written big-endian across two
			// bytes. For 7 that gives 0x00, 0x07; for 300 it gives 1, 44. This is why the array
			// must be sized to its final length before these lines run.
			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Identification;
			trame[4] = adresseAppareil;

			// The checksum is computed after every other byte is set, so writing any byte after
			// this call would send a frame whose checksum no longer matches.
			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de la version du protocole
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureVersionProtocole(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.VersionProtocole;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture du nombre de certificats
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureNombreCertificat(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.NombreCertificats;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'un certificat
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexCertif">Index du certificat à lire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureCertificat(Byte adresseAppareil, Module.Destinations destinataire, Byte indexCertif)
		{
			Byte[] trame;
			// One payload byte, the certificate index, is placed at index 5, so the size is the
			// fixed 7 plus 1.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Certificat;
			trame[4] = adresseAppareil;
			trame[5] = indexCertif;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de la date/heure
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureDateHeure(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.DateHeure;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de la liste des périphériques
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListePeriph(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ListePeriph;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'un registre
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="registre">Adresse du registre à lire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureRegistre(Byte adresseAppareil, Module.Destinations destinataire, Int32 registre)
		{
			Byte[] trame;
			// The register address takes two payload bytes. The size is 7 + 2 = 9.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 2];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Registre;
			trame[4] = adresseAppareil;
			// The register address is split big-endian. 0x1234 gives 0x12 then 0x34. The Byte
			// casts keep only the low 8 bits of each part, so bits above 16 are not sent.
			trame[5] = (Byte)(registre / 256);
			trame[6] = (Byte)(registre % 256);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de la liste des mesures
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="type">Type des mesures</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListeMesures(Byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ListeMesures;
			trame[4] = adresseAppareil;
			trame[5] = (Byte)type;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'une mesure
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="type">Type de la mesure</param>
		/// <param name="index">Index de la mesure</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureMesures(Byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type, Byte index)
		{
			Byte[] trame;
			// One payload byte carries both the measure type and the index.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Mesures;
			trame[4] = adresseAppareil;
			// The type's value and the index are summed into one byte, so each type acts as a base
			// offset and the index counts up from it. The Byte cast wraps a sum above 255 instead
			// of throwing.
			trame[5] = (Byte)((Byte)type + index);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="format">Format des données à lire</param>
		/// <param name="adresse">Adresse mémoire de lecture</param>
		/// <param name="nbValeur">Nombre de données à lire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureMemoire(Byte adresseAppareil, Module.Destinations destinataire, Module.Formats format, Int32 adresse, Int32 nbValeur)
		{
			Byte[] trame;
			// The payload is format (1 byte), address (4 bytes) and count (1 byte), so 7 + 6 = 13
			// bytes.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 6];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Memoire;
			trame[4] = adresseAppareil;
			trame[5] = (Byte)format;

			// The address occupies indices 6 to 9, which is why the count goes at index 10.
			Convertion.InsertInt32InTrame(adresse, ref trame, 6);

			// Only the low 8 bits of nbValeur are kept, so counts above 255 wrap.
			trame[10] = (Byte)nbValeur;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture des infos des composants
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListeComposants(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ListeComposants;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'un composant
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="index">Index du composant</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureComposant(Byte adresseAppareil, Module.Destinations destinataire, Byte index)
		{
			Byte[] trame;
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Composant;
			trame[4] = adresseAppareil;
			trame[5] = index;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de la liste des langues
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListeLangues(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ListeLangues;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'une traduction
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexLangue">index de la langue</param>
		/// <param name="indexTraduction">index de la traduction</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureTraduction(Byte adresseAppareil, Module.Destinations destinataire, Byte indexLangue, UInt16 indexTraduction)
		{
			Byte[] trame;

			// The payload is the language index (1 byte) plus the translation index (2 bytes).
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 3];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Traduction;
			trame[4] = adresseAppareil;
			trame[5] = indexLangue;

			Convertion.InsertInt16InTrame(indexTraduction, ref trame, 6);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture du nombre de sequence en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureNombreSequence(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.NombreSequences;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'une sequence en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la sequence</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureSequence(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Sequence;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de la table d'étalonnage en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureTableEtalonnage(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.TableEtalonnage;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'un point de la table d'étalonnage en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexPoint">Index du point</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLecturePointEtalonnage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexPoint)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.PointEtalonnage;
			trame[4] = adresseAppareil;
			trame[5] = indexPoint;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de l'ensemble des campagnes en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListeCampagne(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ListeCampagne;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'une campagne en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="codeCampagne">Code de la campagne</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListeCampagne(Byte adresseAppareil, Module.Destinations destinataire, Int32 codeCampagne)
		{
			Byte[] trame;

			// The campaign code takes four payload bytes, indices 5 to 8.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 4];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.Campagne;
			trame[4] = adresseAppareil;

			Convertion.InsertInt32InTrame(codeCampagne, ref trame, 5);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'un point d'une campagne en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="codeCampagne">Code de la campagne</param>
		/// <param name="indexPoint">Index du point</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLecturePointCampagne(Byte adresseAppareil, Module.Destinations destinataire, Int32 codeCampagne, UInt16 indexPoint)
		{
			Byte[] trame;

			// The payload is the campaign code (4 bytes) followed by the point index (2 bytes), at
			// indices 5 and 9.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 6];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.PointCampagne;
			trame[4] = adresseAppareil;

			Convertion.InsertInt32InTrame(codeCampagne, ref trame, 5);
			Convertion.InsertInt16InTrame(indexPoint, ref trame, 9);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture de plusieurs points d'une campagne en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="codeCampagne">Code de la campagne</param>
		/// <param name="index1erPoint">Index du 1er point à lire</param>
		/// <param name="nbPoint">Nombre de points à lire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListePointsCampagne(Byte adresseAppareil, Module.Destinations destinataire, Int32 codeCampagne, UInt16 index1erPoint, UInt16 nbPoint)
		{
			Byte[] trame;

			// The payload is the campaign code (4), the first point index (2) and the point count
			// (2). That places them at indices 5, 9 and 11, for a total of 15 bytes.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 8];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ListePointsCampagne;
			trame[4] = adresseAppareil;

			Convertion.InsertInt32InTrame(codeCampagne, ref trame, 5);
			Convertion.InsertInt16InTrame(index1erPoint, ref trame, 9);
			Convertion.InsertInt16InTrame(nbPoint, ref trame, 11);

			Module.CalculCKSUM(ref trame);

			return trame;
		}
		#endregion

		#region Trames d'écriture
		/// <summary>
		/// Renvoi la trame pour l'écriture d'un paramètre d'identification
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="param">Index du paramètre à écrire</param>
		/// <param name="valeur">Valeur du paramètre</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureIdentification(Byte adresseAppareil, Module.Destinations destinataire, Module.ParametresIdentification param, Byte[] valeur)
		{
			Byte[] trame;

			// 9 is the fixed 7 plus the parameter byte and the length byte, followed by the raw
			// value bytes.
			trame = new Byte[9 + valeur.Length];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Identification;
			trame[4] = adresseAppareil;
			trame[5] = (Byte)param;
			// The value length is sent in a single byte, so a value longer than 255 bytes has its
			// length wrapped while all its bytes are still copied.
			trame[6] = (Byte)valeur.Length;

			// Value bytes start right after the length byte. A null valeur fails on valeur.Length
			// before any frame is built.
			Array.Copy(valeur, 0, trame, 7, valeur.Length);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour l'écriture d'un certificat
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="typeCertif">Type de certificat</param>
		/// <param name="dateCertif">Date de création du certificat</param>
		/// <param name="periode">Période en jour</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureCertificat(Byte adresseAppareil, Module.Destinations destinataire, Byte indexCertif, Byte typeCertif, DateTime dateCertif, Byte periode)
		{
			Byte[] trame;

			// The payload is index (1), type (1), date (4) and period (1), so 7 + 7 = 14 bytes.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 7];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Certificat;
			trame[4] = adresseAppareil;
			trame[5] = indexCertif;
			trame[6] = typeCertif;

			// Only the date part is written here (date true, time false). It fills indices 7 to
			// 10, which is why the period is at index 11.
			Convertion.InsertDateTimeInTrame(dateCertif, true, false, ref trame, 7);

			trame[11] = periode;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour l'écriture de la date/heure
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="dateHeure">Date et heure à écrire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureDateHeure(Byte adresseAppareil, Module.Destinations destinataire, DateTime dateHeure)
		{
			Byte[] trame;

			// The payload holds a combined date and time starting at index 5.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 9];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.DateHeure;
			trame[4] = adresseAppareil;

			// Both date and time are requested. Convertion.DateTimeToBytes gives this combination
			// 9 bytes, so it spans indices 5 to 13.
			Convertion.InsertDateTimeInTrame(dateHeure, true, true, ref trame, 5);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour l'écriture d'un registre
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="registre">Adresse du registre</param>
		/// <param name="format">Format des données à écrire</param>
		/// <param name="valeur">Données à l'aire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureRegistre(Byte adresseAppareil, Module.Destinations destinataire, Int32 registre, Module.Formats format, Byte[] valeur)
		{
			Byte[] trame;

			// The 4 extra bytes are register high, register low, format and length, followed by
			// the data.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 4 + valeur.Length];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Registre;
			trame[4] = adresseAppareil;
			trame[5] = (Byte)(registre / 256);
			trame[6] = (Byte)(registre % 256);
			trame[7] = (Byte)format;
			// The data length is sent in one byte; the Byte cast wraps lengths above 255.
			trame[8] = (Byte)valeur.Length;

			Array.Copy(valeur, 0, trame, +9, valeur.Length);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour l'écriture d'une liste de mesures
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="type">Type des mesures</param>
		/// <param name="mesures">Infos des mesures</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureListeMesures(Byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type, Module.InfosMesure[] mesures)
		{
			Byte[] trame;

			// Each measure entry takes 11 bytes: index, type, unit and two 4-byte floats. The
			// extra 2 bytes are the type and the entry count.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 2 + (mesures.Length * 11)];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.ListeMesures;
			trame[4] = adresseAppareil;
			trame[5] = (Byte)type;
			// The entry count is one byte, so more than 255 entries wraps the count.
			trame[6] = (Byte)mesures.Length;

			for (int i = 0; i < mesures.Length; i++)
			{
				// Entry i starts at 7 + 11*i. Entry 0 uses indices 7 to 17, and entry 1 starts at
				// 18.
				trame[7 + (i * 11)] = mesures[i].index;
				trame[8 + (i * 11)] = (Byte)mesures[i].type;
				trame[9 + (i * 11)] = (Byte)mesures[i].unite;
				Convertion.InsertSingleInTrame(mesures[i].plageMin, ref trame, 10 + (i * 11));
				Convertion.InsertSingleInTrame(mesures[i].plageMax, ref trame, 14 + (i * 11));
			}

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour l'écriture d'une mesure
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="type">Type de la mesure</param>
		/// <param name="index">Index de la mesure</param>
		/// <param name="valeur">Valeur de la mesure (float ou int)</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureMesure(Byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type, Byte index, Object valeur)
		{
			Byte[] trame;

			// The measure value is always 4 bytes, whether it is a float or an int.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 5];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Mesures;
			trame[4] = adresseAppareil;
			// The same type-plus-index byte as in the read frame, with the same wrap above 255.
			trame[5] = (Byte)((Byte)type + index);

			switch (type)
			{
				case Module.TypesValeur.Valeur_mesure:
				case Module.TypesValeur.Valeur_affiche:
				case Module.TypesValeur.Valeur_ajustable:
					// The unboxing cast needs a boxed Single exactly. A boxed int or double here
					// throws InvalidCastException.
					Convertion.InsertSingleInTrame((Single)valeur, ref trame, 6);
					break;

				// A count is written as a 4-byte Int32, and the value must be a boxed Int32. Types
				// not listed leave the four value bytes at zero.
				case Module.TypesValeur.Comptage:
					Convertion.InsertInt32InTrame((Int32)valeur, ref trame, 6);
					break;
			}

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour l'écriture d'une zone mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="format">Format des données à écrire</param>
		/// <param name="adresse">Adresse mémoire d'écriture</param>
		/// <param name="valeurs">Liste des valeurs à écrire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureMemoire(Byte adresseAppareil, Module.Destinations destinataire, Module.Formats format, Int32 adresse, Object[] valeurs)
		{
			// The payload size depends on the format, so it is computed first and the frame is
			// allocated only afterwards.
			Int32 taille = 0;
			Byte[] trame=new Byte[0] ;
			// Data starts at index 11, after format (5), address (6 to 9) and the value count
			// (10).
			int positionCurseur = 11;

			try
			{
				switch (format)
				{
					case Module.Formats.Entier_8_bits:
						taille = valeurs.Length;
						break;

					case Module.Formats.Entier_16_bits:
						taille = 2 * valeurs.Length;
						break;

					case Module.Formats.Entier_32_bits:
						taille = 4 * valeurs.Length;
						break;

					case Module.Formats.Reel_32_bits:
						taille = 4 * valeurs.Length;
						break;

					case Module.Formats.String_End0:
						foreach (Object valeur2 in valeurs)
						{
							// A terminated string needs one extra byte per value for its trailing
							// zero. "ab" and "cde" give 3 + 4 = 7 bytes.
							taille += valeur2.ToString().Length + 1;
						}
						break;

					case Module.Formats.String_NotEnd0:
						foreach (Object valeur2 in valeurs)
						{
							// Without a terminator, each string counts only its characters. The
							// size assumes one byte per character.
							taille += valeur2.ToString().Length;
						}
						break;

					case Module.Formats.Date:
						taille = 4 * valeurs.Length;
						break;

					case Module.Formats.Heure:
						taille = 5 * valeurs.Length;
						break;

					case Module.Formats.Date_Heure:
						// A combined date and time takes 9 bytes per value, a date alone 4 and a
						// time alone 5, as Convertion.DateTimeToBytes gives them.
						taille = 9 * valeurs.Length;
						break;

					case Module.Formats.Num_Serie:
						taille = 8 * valeurs.Length;
						break;
				}

				// The 6 extra bytes are format, the 4-byte address and the count byte.
				trame = new Byte[Commande.TRAME_TAILLE_FIXE + 6 + taille];

				trame[0] = (Byte)(trame.Length / 256);
				trame[1] = (Byte)(trame.Length % 256);
				trame[2] = (Byte)destinataire;
				trame[3] = (Byte)Module.FonctionsEcriture.Memoire;
				trame[4] = adresseAppareil;
				trame[5] = (Byte)format;

				Convertion.InsertInt32InTrame(adresse, ref trame, 6);

				// This is the number of values, not the number of bytes, and it is wrapped to 8
				// bits.
				trame[10] = (Byte)valeurs.Length;

				foreach (Object valeur2 in valeurs)
				{
					switch (format)
					{
						case Module.Formats.Entier_8_bits:
							Byte valEcrire;

							// Convert.ToByte throws for values outside 0 to 255 or for non-numeric
							// text. That failure is caught below and turned into a
							// FormatException.
							valEcrire = Convert.ToByte(valeur2);

							trame[positionCurseur] = valEcrire;
							positionCurseur += 1;
							break;

						case Module.Formats.Entier_16_bits:
							UInt16 valEcrire2;

							valEcrire2 = Convert.ToUInt16(valeur2);
							Convertion.InsertInt16InTrame(valEcrire2, ref trame, positionCurseur);
							positionCurseur += 2;
							break;

						case Module.Formats.Entier_32_bits:
							Int32 valEcrire3;

							valEcrire3 = Convert.ToInt32(valeur2);
							Convertion.InsertInt32InTrame(valEcrire3, ref trame, positionCurseur);
							positionCurseur += 4;
							break;

						case Module.Formats.Reel_32_bits:
							Single valEcrire4;

							valEcrire4 = Convert.ToSingle(valeur2);
							Convertion.InsertSingleInTrame(valEcrire4, ref trame, positionCurseur);
							positionCurseur += 4;
							break;

						case Module.Formats.String_End0:
							String valEcrire5;

							valEcrire5 = valeur2.ToString();
							Convertion.InsertStringInTrame(valEcrire5, true, ref trame, positionCurseur);
							// The cursor moves past the string and its zero terminator, which
							// keeps it in step with the size computed above.
							positionCurseur += valEcrire5.Length + 1;
							break;

						case Module.Formats.String_NotEnd0:
							String valEcrire6;

							valEcrire6 = valeur2.ToString();
							Convertion.InsertStringInTrame(valEcrire6, false, ref trame, positionCurseur);
							positionCurseur += valEcrire6.Length;
							break;

						case Module.Formats.Date:
							DateTime valEcrire7;
							valEcrire7 = Convert.ToDateTime(valeur2);
							// Date only (date true, time false); it advances 4 bytes.
							Convertion.InsertDateTimeInTrame(valEcrire7, true, false, ref trame, positionCurseur);
							positionCurseur += 4;
							break;

						case Module.Formats.Heure:
							DateTime valEcrire8;
							valEcrire8 = Convert.ToDateTime(valeur2);
							// Time only (date false, time true); it advances 5 bytes.
							Convertion.InsertDateTimeInTrame(valEcrire8, false, true, ref trame, positionCurseur);
							positionCurseur += 5;
							break;

						case Module.Formats.Date_Heure:
							DateTime valEcrire9;
							valEcrire9 = Convert.ToDateTime(valeur2);
							Convertion.InsertDateTimeInTrame(valEcrire9, true, true, ref trame, positionCurseur);
							positionCurseur += 9;
							break;

						case Module.Formats.Num_Serie:
							String valEcrire10;
							valEcrire10 = valeur2.ToString();
							Convertion.InsertNewNumSerieInTrame(valEcrire10, ref trame, positionCurseur);
							positionCurseur += 8;
							break;
					}
				}

				Module.CalculCKSUM(ref trame);
			}
			catch (Exception)
			{
				throw new FormatException("Type non valide.\nFormat = " + format + " ,Type = " + valeurs[0].GetType().ToString() + "\nType accepté : int, ushort, byte, string, float, Single et DateTime.");
			}

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire l'état et la valeur d'un composant
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="composant">Informations du composant</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureComposant(Byte adresseAppareil, Module.Destinations destinataire, Module.InfosComposant composant)
		{
			Byte[] trame;

			// The payload is index (1), state (1) and a 4-byte float value, so 7 + 6 = 13 bytes.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 6];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Composant;
			trame[4] = adresseAppareil;
			trame[5] = composant.index;
			trame[6] = composant.etat;

			Convertion.InsertSingleInTrame(composant.valeur, ref trame, 7);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire l'état et la valeur d'un composant
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexComposant">Index du composant</param>
		/// <param name="etatComposant">Nouvel état du composant</param>
		/// <param name="valeur">Nouvelle valeur du composant</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureComposant(Byte adresseAppareil, Module.Destinations destinataire, Byte indexComposant, Byte etatComposant, Single valeur)
		{
			Byte[] trame;

			// This is the same layout as the overload taking InfosComposant, with the fields
			// passed separately.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 6];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Composant;
			trame[4] = adresseAppareil;
			trame[5] = indexComposant;
			trame[6] = etatComposant;

			Convertion.InsertSingleInTrame(valeur, ref trame, 7);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire une langue en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexLangue">Index de la langue</param>
		/// <param name="codeLangue">Code sur 2 ou 3 lettres de la langue</param>
		/// <param name="version">VErsion de la langue</param>
		/// <param name="formatCodePays">Format du code ISO pays (2 ou 3 lettres)</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureLangue(Byte adresseAppareil, Module.Destinations destinataire, Byte indexLangue, String codeLangue, Single version, Module.FormatISOCodePays formatCodePays)
		{
			Byte[] trame;

			// The payload is index (1), a 3-byte language code and a 4-byte version, with the
			// version at index 9.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 8];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Langue;
			trame[4] = adresseAppareil;
			trame[5] = indexLangue;

			// An empty code is sent as three zero bytes and skips the length check. A null code is
			// not equal to "", so it reaches the Length check and fails there.
			if (codeLangue != "")
			{
				// The code length must match the chosen ISO format, or an ArgumentException is
				// thrown before any code byte is written.
				if (((formatCodePays == Module.FormatISOCodePays.Code_ISO_2_Lettres) && (codeLangue.Length != 2)) ||
					((formatCodePays == Module.FormatISOCodePays.Code_ISO_3_Lettres) && (codeLangue.Length != 3)))
				{
					throw new ArgumentException(string.Format("Le code langue {0} n'est pas valide.", codeLangue));
				}

				switch (formatCodePays)
				{
					case Module.FormatISOCodePays.Code_ISO_2_Lettres:
						// Each character is cast to Byte, which keeps only its low 8 bits.
						trame[6] = (Byte)codeLangue[0];
						trame[7] = (Byte)codeLangue[1];
						// A two-letter code is padded with a zero third byte, so the field is
						// always 3 bytes.
						trame[8] = 0;
						break;

					case Module.FormatISOCodePays.Code_ISO_3_Lettres:
						trame[6] = (Byte)codeLangue[0];
						trame[7] = (Byte)codeLangue[1];
						trame[8] = (Byte)codeLangue[2];
						break;
				}
			}
			else
			{
				trame[6] = 0;
				trame[7] = 0;
				trame[8] = 0;
			}

			Convertion.InsertSingleInTrame(version, ref trame, 9);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire une traduction en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexLangue">Index de la langue</param>
		/// <param name="indexTraduction">Index dela traduction</param>
		/// <param name="traduction">Texte traduit</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureTraduction(Byte adresseAppareil, Module.Destinations destinataire, Byte indexLangue, UInt16 indexTraduction, String traduction)
		{
			Byte[] trame;

			// The payload is language (1), translation index (2), text length (2) and then the
			// text, which is sized as one byte per character.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 5 + traduction.Length];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Traduction;
			trame[4] = adresseAppareil;
			trame[5] = indexLangue;

			Convertion.InsertInt16InTrame(indexTraduction, ref trame, 6);

			// The text length is big-endian over two bytes; 300 characters gives 1, 44.
			trame[8] = (Byte)(traduction.Length / 256);
			trame[9] = (Byte)(traduction.Length % 256);

			// The text is written with no zero terminator because its length is already sent.
			Convertion.InsertStringInTrame(traduction, false, ref trame, 10);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire le nom d'une sequence en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la sequence</param>
		/// <param name="nom">Nom de la sequence</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureNomSequence(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence, String nom)
		{
			Byte[] trame;

			// The payload is sequence index (1), action (1), name length (1) and then the name.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 3 + nom.Length];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Sequence;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			// All sequence writes share one function code; the action byte at index 6 selects
			// which field is changed.
			trame[6] = (Byte)Module.ActionsEcritureSequence.Nom;

			// The name length is a single byte, so names over 255 characters wrap the length.
			trame[7] = (Byte)nom.Length;
			Convertion.InsertStringInTrame(nom, false, ref trame, 8);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire le délais des paliers dans une sequence en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la sequence</param>
		/// <param name="delai">Délais en ms</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureDelaiSequence(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence, UInt16 delai)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 4];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Sequence;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			trame[6] = (Byte)Module.ActionsEcritureSequence.Vitesse;

			// The delay is sent big-endian; 1000 ms gives 3, 232.
			trame[7] = (Byte)(delai / 256);
			trame[8] = (Byte)(delai % 256);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire l'unité de la sequence en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la sequence</param>
		/// <param name="unite">Unité</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureUniteSequence(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence, Module.Unites unite)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 3];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Sequence;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			trame[6] = (Byte)Module.ActionsEcritureSequence.Unite;

			trame[7] = (Byte)unite;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour supprimer tous les paliers d'une sequence en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la sequence</param>
		/// <returns>trame</returns>
		public static Byte[] TrameSupprimerPaliers(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 2];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Sequence;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			trame[6] = (Byte)Module.ActionsEcritureSequence.SupprimerTout;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour ajouter un palier en fin de sequence en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la séquence</param>
		/// <param name="palier">Valeur du palier</param>
		/// <returns>trame</returns>
		public static Byte[] TrameAjoutPalier(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence, Single palier)
		{
			Byte[] trame;

			// The payload is sequence (1), two control bytes and a 4-byte level value at index 8.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 7];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Paliers;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			// When adding, the action is at index 6 and index 7 is zero. Insert, modify and delete
			// instead put the level index at 6 and the action at 7.
			trame[6] = (Byte)Module.ActionsEcritureSequence.Ajouter;
			trame[7] = 0;

			Convertion.InsertFloatInTrame(palier, ref trame, 8);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour insérer un palier en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la sequence</param>
		/// <param name="indexPalier">Index du palier</param>
		/// <param name="palier">Valeur du palier</param>
		/// <returns>trame</returns>
		public static Byte[] TrameInsertionPalier(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence, Byte indexPalier, Single palier)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 7];
		
			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Paliers;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			trame[6] = indexPalier;
			trame[7] = (Byte)Module.ActionsEcritureSequence.Inserer;

			Convertion.InsertFloatInTrame(palier, ref trame, 8);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour modifier un palier en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la sequence</param>
		/// <param name="indexPalier">Index du palier</param>
		/// <param name="palier">Valeur du palier</param>
		/// <returns>trame</returns>
		public static Byte[] TrameModificationPalier(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence, Byte indexPalier, Single palier)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 7];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Paliers;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			trame[6] = indexPalier;
			trame[7] = (Byte)Module.ActionsEcritureSequence.Modifier;

			Convertion.InsertFloatInTrame(palier, ref trame, 8);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour supprimer un palier en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSequence">Index de la séquence</param>
		/// <param name="indexPalier">Index du palier</param>
		/// <returns>trame</returns>
		public static Byte[] TrameSuppressionPalier(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSequence, Byte indexPalier)
		{
			Byte[] trame;

			// Deleting sends no value, only the sequence, the level index and the action.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 3];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.Paliers;
			trame[4] = adresseAppareil;
			trame[5] = indexSequence;

			trame[6] = indexPalier;
			trame[7] = (Byte)Module.ActionsEcritureSequence.Supprimer;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire la table d'étalonnage en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="dateEtalonnage">Date d'étalonnage</param>
		/// <param name="typeEtalonnage">Type d'étalonnage</param>
		/// <param name="nbPoints">Nombre de points de la table</param>
		/// <param name="unite">Unité de mesure</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureTableEtalonnage(Byte adresseAppareil, Module.Destinations destinataire, DateTime dateEtalonnage, Module.TypeEtalonnage typeEtalonnage, Byte nbPoints, Module.Unites unite)
		{
			Byte[] trame;

			// The payload is a 4-byte date, the type, the point count and the unit, at indices 5
			// to 11.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 7];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.TableEtalonnage;
			trame[4] = adresseAppareil;

			Convertion.InsertDateTimeInTrame(dateEtalonnage, true, false, ref trame, 5);

			trame[9] = (Byte)typeEtalonnage;
			trame[10] = nbPoints;
			trame[11] = (Byte)unite;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire un point de la table d'étalonnage en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexPoint">Index du point</param>
		/// <param name="mesure">Valeur mesurée</param>
		/// <param name="etalon">Valeur étalement</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcriturePointEtalonnage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexPoint, Single mesure, Single etalon)
		{
			Byte[] trame;

			// The payload is the point index plus two 4-byte floats, the measured value at 6 and
			// the reference value at 10.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 9];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.PointEtalonnage;
			trame[4] = adresseAppareil;
			trame[5] = indexPoint;

			Convertion.InsertSingleInTrame(mesure, ref trame, 6);
			Convertion.InsertSingleInTrame(etalon, ref trame, 10);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire les modes d'étalonnage et de fuite
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="mode">Mode d'étalonnage</param>
		/// <param name="fuite">Mode fuite</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureModeEtFuite(Byte adresseAppareil, Module.Destinations destinataire, Module.TypeMode mode, Module.TypeFuite fuite)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 2];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.ModesEtalonnage;
			trame[4] = adresseAppareil;
			trame[5] = (Byte)mode;
			trame[6] = (Byte)fuite;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour supprimer une campagne ou toutes les campagnes en mémoire
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="mode">Mode de suppression</param>
		/// <param name="codeCampagne">Code de la campagne à supprimer</param>
		/// <returns>trame</returns>
		public static Byte[] TrameSuppressionCampagne(Byte adresseAppareil, Module.Destinations destinataire, Module.TypeSuppressionCampagne mode, Int32 codeCampagne)
		{
			Byte[] trame;

			// The mode byte is followed by the campaign code at indices 6 to 9. The code is sent
			// whatever the mode is.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 5];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.SuppressionCampagne;
			trame[4] = adresseAppareil;
			trame[5] = (Byte)mode;

			Convertion.InsertInt32InTrame(codeCampagne, ref trame, 6);

			Module.CalculCKSUM(ref trame);

			return trame;
		}
		#endregion

		#region Trames d'ajustage DMX
		/// <summary>
		/// Renvoi la trame pour démmarrer ou arrêter le mode d'ajustage DMX
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure à ajuster</param>
		/// <returns>trame</returns>
		public static Byte[] TrameDemmarerArreterModeAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.ModeAjustageDemmarrerArreter;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour lire le nombre de point d'ajustage de l'appareil
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureNombrePointAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 1];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.NombrePointAjustage;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour lire l'énoncé d'un pnt d'ajustage de l'appareil
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure</param>
		/// <param name="indexPoint">Index du point</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLecturePointAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure, Byte indexPoint)
		{
			Byte[] trame;
			
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 2];
			
			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.PointAjustage;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;
			trame[6] = indexPoint;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour exécuter un point d'ajustage sur l'appareil
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure</param>
		/// <param name="indexPoint">Index du point</param>
		/// <param name="nbValeur">Nombre de valeur à traiter</param>
		/// <returns>trame</returns>
		public static Byte[] TrameExecutionPointAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure, Byte indexPoint, Byte nbValeur)
		{
			Byte[] trame;
			
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 3];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.ExecutionPointAjustage;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;
			trame[6] = indexPoint;
			trame[7] = nbValeur;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour lire l'état d'un point d'ajustage sur l'appareil
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure</param>
		/// <param name="indexPoint">Index du point</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureEtatPointAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure, Byte indexPoint)
		{
			Byte[] trame;
			
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 2];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.EtatPointAjustage;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;
			trame[6] = indexPoint;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire l'état d'un point d'ajustage sur l'appareil
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure</param>
		/// <param name="indexPoint">Index du point</param>
		/// <param name="valide">Valide ou non</param>
		/// <param name="valCorriger">Valeur à corriger</param>
		/// <param name="comptageMoyen">Comptage moyen enregistré</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureEtatPointAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure, Byte indexPoint, Byte valide, Single valCorriger, Int32 comptageMoyen)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 11];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.EtatPointAjustage;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;
			trame[6] = indexPoint;
			trame[7] = valide;
			Convertion.InsertSingleInTrame(valCorriger, ref trame, 8);
			Convertion.InsertInt32InTrame(comptageMoyen, ref trame, 12);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour lire une valeur specific du point d'ajustage sur l'appareil
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure</param>
		/// <param name="typeCoeff">Type du  coefficient</param>
		/// <param name="typeVal">Type de valeur</param>
		/// <param name="indexValeur">Index de la valeur</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureValeurSpecAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure, Module.TypeCoefficient typeCoeff, Module.TypesValeur typeVal, Byte indexValeur)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 2];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ValeurSpecAjustage;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;
			// The value type, the coefficient type and the index are summed into one selector
			// byte. The Byte cast wraps silently above 255.
			trame[6] = (Byte)((Byte)typeVal + (Byte)typeCoeff + indexValeur);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire une valeur specifique du point d'ajustage sur l'appareil
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexMesure">Index de la mesure</param>
		/// <param name="indexPoint">Index du point</param>
		/// <param name="typeValeur">Type de valeur</param>
		/// <param name="typeCoeff">Type de coefficient</param>
		/// <param name="indexValeur">Index de la valeur</param>
		/// <param name="valeur">Valeur à écrire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcritureValeurSpecAjustage(Byte adresseAppareil, Module.Destinations destinataire, Byte indexMesure, Byte indexPoint, Module.TypesValeur typeValeur, Module.TypeCoefficient typeCoeff, Byte indexValeur, Object valeur)
		{
			Byte[] trame;

			// The payload is the measure index, the selector byte and a 4-byte value at index 7.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 6];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.ValeurSpecAjustage;
			trame[4] = adresseAppareil;
			trame[5] = indexMesure;
			// Unlike the read frame, Convert.ToByte throws an OverflowException when the summed
			// selector exceeds 255.
			trame[6] = Convert.ToByte((Byte)typeValeur + (Byte)typeCoeff + indexValeur);

			switch (typeValeur)
			{
				case Module.TypesValeur.Valeur_mesure:
					// The type is checked before casting, so a wrong value type gives an explicit
					// error message. Value types not listed leave the value bytes at zero.
					if (!(valeur is Single)) throw new InvalidCastException("La valeur doit être de type Float");
					else Convertion.InsertSingleInTrame((Single)valeur, ref trame, 7);
					break;

				case Module.TypesValeur.Comptage:
					if (!(valeur is Int32)) throw new InvalidCastException("La valeur doit être de type Int32");
					Convertion.InsertInt32InTrame((Int32)valeur, ref trame, 7);
					break;
			}

			Module.CalculCKSUM(ref trame);

			return trame;
		}
		#endregion

		#region Trames de FirmWare bootloader
		/// <summary>
		/// Renvoi la trame pour l'initialisation du bootloader
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameBootloaderInitialisation(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.BootloaderInitialisation;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la synchronisation du bootloader
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameBootloaderSynchronisation(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.BootloaderSynchronisation;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour l'effacement d'un secteur
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="adresseDepart">Adresse de départ de l'effacement</param>
		/// <param name="adresseFin">Adresse de fin d'effacement</param>
		/// <returns>trame</returns>
		public static Byte[] TrameBootloaderErase(Byte adresseAppareil, Module.Destinations destinataire, Int32 adresseDepart, Int32 adresseFin)
		{
			Byte[] trame;

			// Both addresses are 4 bytes, start at index 5 and end at index 9.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 8];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.BootloaderErase;
			trame[4] = adresseAppareil;

			Convertion.InsertInt32InTrame(adresseDepart, ref trame, 5);
			Convertion.InsertInt32InTrame(adresseFin, ref trame, 9);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture en mémoire flash
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="adresseDepart">Adresse de départ de lecture</param>
		/// <param name="longueur">Longueur de lecture</param>
		/// <returns>trame</returns>
		public static Byte[] TrameBootloaderRead(Byte adresseAppareil, Module.Destinations destinataire, Int32 adresseDepart, Int32 longueur)
		{
			Byte[] trame;

			// The start address is at index 5 and the length at index 9, each 4 bytes.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 8];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.BootloaderRead;
			trame[4] = adresseAppareil;

			Convertion.InsertInt32InTrame(adresseDepart, ref trame, 5);
			Convertion.InsertInt32InTrame(longueur, ref trame, 9);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire en mémoire flash
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="adresseDepart">Adresse de départ de l'écriture</param>
		/// <param name="valeurs">Données à écrire</param>
		/// <returns>trame</returns>
		public static Byte[] TrameBootloaderWrite(Byte adresseAppareil, Module.Destinations destinataire, Int32 adresseDepart, Byte[] valeurs)
		{
			Byte[] trame;

			// The 6 extra bytes are the 4-byte start address and a 2-byte data length, with the
			// data starting at index 11.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 6 + valeurs.Length];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.BootloaderWrite;
			trame[4] = adresseAppareil;

			Convertion.InsertInt32InTrame(adresseDepart, ref trame, 5);
			// The data length must fit in 16 bits. Convert.ToUInt16 throws OverflowException above
			// 65535.
			Convertion.InsertInt16InTrame(Convert.ToUInt16(valeurs.Length), ref trame, 9);

			for (Int32 i = 0; i < valeurs.Length; i++)
			{
				trame[11 + i] = valeurs[i];
			}

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture des infos du bootloader
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameBootloaderReadInfos(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.BootloaderReadVersion;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}
		#endregion

		#region Trames d'ajustage sorties
		/// <summary>
		/// Renvoi la trame pour lire la liste des points d'ajustages pour les sorties
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLectureListePointAjustageSortie(Byte adresseAppareil, Module.Destinations destinataire)
		{
			Byte[] trame;

			trame = new Byte[Commande.TRAME_TAILLE_FIXE];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.ListePointAjustageSortie;
			trame[4] = adresseAppareil;

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour écrire un point d'ajustage des sorties
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSortie">Index de la sortie</param>
		/// <param name="indexPoint">Index du point</param>
		/// <param name="typeSortie">Type de la sortie</param>
		/// <param name="valeur">Valeur du point</param>
		/// <returns>trame</returns>
		public static Byte[] TrameEcriturePointAjustageSortie(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSortie, Byte indexPoint, Module.TypeSortie typeSortie, Single valeur)
		{
			Byte[] trame;
			// The payload is output index, point index, output type and a 4-byte value at index 8.
			trame = new Byte[Commande.TRAME_TAILLE_FIXE + 7];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsEcriture.PointAjustageSortie;
			trame[4] = adresseAppareil;
			trame[5] = indexSortie;
			trame[6] = indexPoint;
			trame[7] = (Byte)typeSortie;

			Convertion.InsertFloatInTrame(valeur, ref trame, 8);

			Module.CalculCKSUM(ref trame);

			return trame;
		}

		/// <summary>
		/// Renvoi la trame pour la lecture d'un point d'ajustage des sorties
		/// </summary>
		/// <param name="adresseAppareil">Adresse de l'appareil sur le réseau</param>
		/// <param name="destinataire">Module destinataire de la trame</param>
		/// <param name="indexSortie">Index de la sortie</param>
		/// <param name="indexPoint">Index du point</param>
		/// <param name="typeSortie">Type de la sortie</param>
		/// <returns>trame</returns>
		public static Byte[] TrameLecturePointAjustageSortie(Byte adresseAppareil, Module.Destinations destinataire, Byte indexSortie, Byte indexPoint, Module.TypeSortie typeSortie)
		{
			Byte[] trame;

			// This is the read counterpart of the point write. It carries the three selector bytes
			// and no value.
			trame= new Byte[Commande.TRAME_TAILLE_FIXE + 3];

			trame[0] = (Byte)(trame.Length / 256);
			trame[1] = (Byte)(trame.Length % 256);
			trame[2] = (Byte)destinataire;
			trame[3] = (Byte)Module.FonctionsLecture.PointAjustageSortie;
			trame[4] = adresseAppareil;
			trame[5] = indexSortie;
			trame[6] = indexPoint;
			trame[7] = (Byte)typeSortie;

			Module.CalculCKSUM(ref trame);

			return trame;
		}
		#endregion
		#endregion
	}
}
