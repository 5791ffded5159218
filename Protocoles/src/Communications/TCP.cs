/*
 * Carries frames to and from a device over a TCP socket, using the read and write timeouts handed
 * to the base class. Ouvrir must succeed before Ecrire or Lire are called, because both
 * dereference _client, which Fermer resets to null.
 */
using System;
using System.Net.Sockets;

namespace Communications
{
	/// <summary>
	/// Lien TCP avec l'appareil (port Ethernet). Les réponses sont des trames Norneren.
	/// </summary>
	public class TCP : Communication
	{
		private string _adresseIP;
		private int _port;
		private TcpClient _client = null;

		public TCP(string adresseIP, int port, int timeoutLecture, int timeoutEcriture)
			: base(timeoutLecture, timeoutEcriture)
		{
			_adresseIP = adresseIP;
			_port = port;
			LectureGenerique = false;
		}

		public override bool EstOuverte
		{
			get { return _client != null && _client.Connected; }
		}

		public override bool Ouvrir()
		{
			if (!EstOuverte)
			{
				try
				{
					_client = new TcpClient();
					_client.NoDelay = true;
					_client.SendTimeout = _timeoutEcriture;
					// la connexion attend au plus le temps d'écriture
					IAsyncResult connexion = _client.BeginConnect(_adresseIP, _port, null, null);
					// If the wait runs out, Fermer drops the pending connect, so Ouvrir returns
					// false instead of blocking.
					if (connexion.AsyncWaitHandle.WaitOne(_timeoutEcriture)) _client.EndConnect(connexion);
					else Fermer();
				}
				catch (Exception)
				{
					Fermer();
				}
			}
			return EstOuverte;
		}

		public override void Fermer()
		{
			if (_client != null) _client.Close();
			_client = null;
		}

		public override void PurgeBuffers()
		{
			if (EstOuverte)
			{
				// Reads and discards whatever has already arrived, in 1024-byte chunks, so old
				// bytes do not come before the next reply.
				byte[] tampon = new byte[1024];
				while (_client.Client.Available > 0) _client.Client.Receive(tampon);
			}
		}

		protected override void Ecrire(byte[] trame)
		{
			_client.Client.Send(trame);
		}

		protected override int Lire(byte[] tampon, int attente)
		{
			// Poll takes microseconds, so attente is in milliseconds (50 becomes 50000); returning
			// 0 means nothing arrived in time.
			if (!_client.Client.Poll(attente * 1000, SelectMode.SelectRead)) return 0;
			return _client.Client.Receive(tampon);
		}

		public override string ToString()
		{
			return _adresseIP + ":" + _port;
		}
	}
}
