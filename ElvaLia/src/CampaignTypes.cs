/*
 * Defines three campaign kinds numbered from 1, so Ponctuelle equals 3.
 */
namespace ElvaLia
{
    public enum CampaignTypes
    {
        Temporelle_Auto = 1,
        Temporelle_Manuelle,
        Ponctuelle
    }
}
