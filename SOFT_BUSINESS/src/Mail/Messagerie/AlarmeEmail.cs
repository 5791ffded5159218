using System;
using System.Collections.Generic;

namespace SOFT_BUSINESS.Mail.Messagerie
{
	/// <summary>
	/// Message e-mail d'une alarme (ReportAlarm) : destinataires A, Cc et Cci (identifiants des contacts, Contacts),
	/// commentaire ajouté au message automatique et pièce jointe des derniers enregistrements.
	/// Sérialisé en XML avec la configuration.
	/// </summary>
	[Serializable]
	public class AlarmeEmail
	{
		public List<long> destinatairesA = new List<long>();
		public List<long> destinatairesCc = new List<long>();
		public List<long> destinatairesCci = new List<long>();
		public string messagePersonnalise = "";
		public bool pieceJointeEnregistrement = false;
	}
}
