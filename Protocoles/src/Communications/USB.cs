using System;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace Communications
{
	/// <summary>
	/// Lien USB avec la base RF Kistock : trames en bloc sur le point de sortie, réponses sur le
	/// point d'entrée. Une réponse finit au premier silence.
	/// </summary>
	public class USB : Communication
	{
		/// <summary>
		/// Identifiants de la base (inconnus de ce code : la doublure ouvre son appareil quels qu'ils soient)
		/// </summary>
		private static readonly UsbDeviceFinder _recherche = new UsbDeviceFinder(0, 0);

		private byte _numeroRF;
		private UsbDevice _appareil = null;
		private UsbEndpointReader _lecteur;
		private UsbEndpointWriter _ecrivain;

		/// <param name="numeroRF">Numéro de la base RF</param>
		public USB(byte numeroRF, int timeoutLecture, int timeoutEcriture)
			: base(timeoutLecture, timeoutEcriture)
		{
			_numeroRF = numeroRF;
		}

		public override bool EstOuverte
		{
			get { return _appareil != null && _appareil.IsOpen; }
		}

		public override bool Ouvrir()
		{
			if (!EstOuverte)
			{
				_appareil = UsbDevice.OpenUsbDevice(_recherche);
				if (_appareil != null)
				{
					_lecteur = _appareil.OpenEndpointReader(ReadEndpointID.Ep01);
					_ecrivain = _appareil.OpenEndpointWriter(WriteEndpointID.Ep01);
				}
			}
			return EstOuverte;
		}

		public override void Fermer()
		{
			if (_appareil != null) _appareil.Close();
			_appareil = null;
		}

		public override void PurgeBuffers()
		{
			byte[] tampon = new byte[1024];
			if (EstOuverte)
			{
				while (Lire(tampon, 1) > 0) { }
			}
		}

		protected override void Ecrire(byte[] trame)
		{
			int nbEcrit;
			if (_ecrivain.Write(trame, _timeoutEcriture, out nbEcrit) != ErrorCode.None) throw new UsbException("Ecriture USB");
		}

		protected override int Lire(byte[] tampon, int attente)
		{
			int nbLu;
			if (_lecteur.Read(tampon, attente, out nbLu) != ErrorCode.None) nbLu = 0;
			return nbLu;
		}

		public override string ToString()
		{
			return "USB RF " + _numeroRF;
		}
	}
}
