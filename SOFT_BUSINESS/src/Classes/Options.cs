/*
 * Holds a single option flag, AllLogActive, which starts out false.
 */
namespace SOFT_BUSINESS.Classes
{
    public class Options
    {
        private bool allLogActive = false;
        public bool AllLogActive
        {
            get { return allLogActive; }
            set { allLogActive = value; }
        }
    }
}
