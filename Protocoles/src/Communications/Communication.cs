using System;
using System.Collections.Generic;

namespace Communications
{
	/// <summary>
	/// Base des liens : découpage des réponses en trames et traces des trames.
	/// </summary>
	public abstract class Communication : ICommunication
	{
		/// <summary>
		/// Silence (ms) qui termine une trame en lecture générique
		/// </summary>
		protected const int SILENCE_FIN_TRAME = 50;

		protected int _timeoutLecture;
		protected int _timeoutEcriture;

		/// <summary>
		/// Vrai : la trame finit au premier silence (Modbus, ASCII...), faux : la trame commence
		/// par sa longueur totale sur 2 octets (protocole Norneren)
		/// </summary>
		public bool LectureGenerique { get; set; } = true;

		public int TimeoutLecture
		{
			get { return _timeoutLecture; }
			set { _timeoutLecture = value; }
		}

		protected Communication(int timeoutLecture, int timeoutEcriture)
		{
			_timeoutLecture = timeoutLecture;
			_timeoutEcriture = timeoutEcriture;
		}

		public abstract bool EstOuverte { get; }
		public abstract bool Ouvrir();
		public abstract void Fermer();
		public abstract void PurgeBuffers();

		/// <summary>
		/// Envoi les octets sur le lien ouvert
		/// </summary>
		protected abstract void Ecrire(byte[] trame);

		/// <summary>
		/// Lit les octets disponibles dans tampon, en attendant au plus attente ms le premier ;
		/// renvoi leur nombre, 0 si rien n'est arrivé
		/// </summary>
		protected abstract int Lire(byte[] tampon, int attente);

		public bool EnvoyerTrame(byte[] trame)
		{
			bool resultat = false;
			if (EstOuverte)
			{
				try
				{
					Ecrire(trame);
					resultat = true;
				}
				catch (Exception) { }
			}
			return resultat;
		}

		public byte[] LireReponse()
		{
			List<byte> reponse = new List<byte>();
			byte[] tampon = new byte[1024];
			int attente = _timeoutLecture;
			int nbLu;

			if (!EstOuverte) return reponse.ToArray();
			try
			{
				while ((nbLu = Lire(tampon, attente)) > 0)
				{
					for (int i = 0; i < nbLu; i++) reponse.Add(tampon[i]);
					if (LectureGenerique)
					{
						attente = SILENCE_FIN_TRAME;
					}
					else if (reponse.Count >= 2 && reponse.Count >= reponse[0] * 256 + reponse[1])
					{
						// trame complète : les octets en trop ne font pas partie de la réponse
						return reponse.GetRange(0, Math.Max(reponse[0] * 256 + reponse[1], 2)).ToArray();
					}
				}
			}
			catch (Exception) { }
			return reponse.ToArray();
		}

		#region Traces des trames

		public class TrameEventArgs : EventArgs
		{
			protected byte[] _trame;
			protected DateTime _dateHeure;

			public TrameEventArgs(byte[] trame)
			{
				_trame = trame;
				_dateHeure = DateTime.Now;
			}

			/// <summary>
			/// Trame en hexadécimal, octets séparés par separateur
			/// </summary>
			public string GetTrameText(string separateur)
			{
				return BitConverter.ToString(_trame).Replace("-", separateur);
			}
		}

		public class TrameEnvoyerEventArgs : TrameEventArgs
		{
			public TrameEnvoyerEventArgs(byte[] trame) : base(trame) { }
		}

		public class TrameRecuEventArgs : TrameEventArgs
		{
			public TrameRecuEventArgs(byte[] trame) : base(trame) { }
		}

		#endregion
	}
}
