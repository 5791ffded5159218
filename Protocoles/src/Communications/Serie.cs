using System;
using System.IO.Ports;

namespace Communications
{
	/// <summary>
	/// Lien par port série (8 bits, sans parité, 1 bit de stop).
	/// </summary>
	public class Serie : Communication
	{
		private SerialPort _port;

		/// <param name="portCom">Nom du port (COM1...)</param>
		/// <param name="timeoutLecture">Temps d'attente de la réponse en ms</param>
		/// <param name="timeoutEcriture">Temps d'attente de l'envoi en ms</param>
		/// <param name="vitesse">Vitesse en bauds</param>
		/// <param name="lignesControle">Lève les lignes DTR et RTS à l'ouverture</param>
		public Serie(string portCom, int timeoutLecture, int timeoutEcriture, int vitesse, bool lignesControle)
			: base(timeoutLecture, timeoutEcriture)
		{
			_port = new SerialPort(portCom, vitesse, Parity.None, 8, StopBits.One);
			_port.DtrEnable = lignesControle;
			_port.RtsEnable = lignesControle;
		}

		public override bool EstOuverte
		{
			get { return _port.IsOpen; }
		}

		public override bool Ouvrir()
		{
			try
			{
				if (!_port.IsOpen) _port.Open();
			}
			catch (Exception) { }
			return _port.IsOpen;
		}

		public override void Fermer()
		{
			if (_port.IsOpen) _port.Close();
		}

		public override void PurgeBuffers()
		{
			if (_port.IsOpen)
			{
				_port.DiscardInBuffer();
				_port.DiscardOutBuffer();
			}
		}

		protected override void Ecrire(byte[] trame)
		{
			_port.WriteTimeout = _timeoutEcriture;
			_port.Write(trame, 0, trame.Length);
		}

		protected override int Lire(byte[] tampon, int attente)
		{
			_port.ReadTimeout = attente;
			try
			{
				return _port.Read(tampon, 0, tampon.Length);
			}
			catch (TimeoutException)
			{
				return 0;
			}
		}

		public override string ToString()
		{
			return _port.PortName;
		}
	}
}
