using System;

namespace SOFT_BUSINESS.Mail.Messagerie
{
	/// <summary>
	/// Plage de la planification d'une alarme (ReportAlarm.PlanificationAlarmeList). Le code n'en lit aucun membre.
	/// </summary>
	[Serializable]
	public class TimeSlot
	{
	}
}
