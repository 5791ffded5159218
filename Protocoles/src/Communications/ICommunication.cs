using System;

namespace Communications
{
	/// <summary>
	/// Lien avec l'appareil (série, TCP ou USB) sur lequel les protocoles envoient leurs trames.
	/// </summary>
	public interface ICommunication
	{
		/// <summary>
		/// Vrai tant que le lien est ouvert
		/// </summary>
		bool EstOuverte { get; }

		/// <summary>
		/// Temps d'attente maximum de la réponse en ms
		/// </summary>
		int TimeoutLecture { get; set; }

		/// <summary>
		/// Ouvre le lien (sans effet s'il est déjà ouvert), renvoi vrai s'il est ouvert
		/// </summary>
		bool Ouvrir();

		/// <summary>
		/// Ferme le lien (sans effet s'il est déjà fermé)
		/// </summary>
		void Fermer();

		/// <summary>
		/// Vide les octets reçus et non lus
		/// </summary>
		void PurgeBuffers();

		/// <summary>
		/// Envoi la trame, renvoi vrai si elle est partie
		/// </summary>
		bool EnvoyerTrame(byte[] trame);

		/// <summary>
		/// Renvoi une trame reçue entière, un tableau vide si rien n'est arrivé avant TimeoutLecture
		/// </summary>
		byte[] LireReponse();
	}
}
