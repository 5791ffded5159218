/*
 * Describes one measurement location: its name, a done flag, and two pairs of nominal value and
 * tolerance, one initial and one modified. Every member is a plain get/set pair with no checks, so
 * any value, including null or negative, is stored as given.
 */
namespace ElvaLia
{
    public class LieuMesure
    {
        /// <summary>
        /// This is the only field with a non-default start value, so a new location counts as done
        /// until something sets it to false.
        /// </summary>
        private bool p_LieuEffectue = true;
        private string p_LieuNom;
        private float p_LieuValeurTheoriqueInit;
        private float p_LieuToleranceInit;
        /// <summary>
        /// The modified pair is stored apart from the initial pair, and nothing here copies one to
        /// the other, so callers must set both pairs.
        /// </summary>
        private float p_LieuValeurTheoriqueModif;
        private float p_LieuToleranceModif;

        public string NomLieu
        {
            get { return (p_LieuNom); }
            set { p_LieuNom = value; }
        }
        public bool LieuEffectue
        {
            get { return (p_LieuEffectue); }
            set { p_LieuEffectue = value; }
        }
        public float ValeurTheoriqueInitiale
        {
            get { return (p_LieuValeurTheoriqueInit); }
            set { p_LieuValeurTheoriqueInit = value; }
        }
        public float ToleranceInitiale
        {
            get { return (p_LieuToleranceInit); }
            set { p_LieuToleranceInit = value; }
        }
        public float ValeurTheoriqueModifiee
        {
            get { return (p_LieuValeurTheoriqueModif); }
            set { p_LieuValeurTheoriqueModif = value; }
        }
        public float ToleranceModifiee
        {
            get { return (p_LieuToleranceModif); }
            set { p_LieuToleranceModif = value; }
        }
    }
}
