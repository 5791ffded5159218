/*
 * Plain value type holding four integers; assignment copies every field.
 */
using SOFT_DAL;

namespace SOFT_BUSINESS.Classes.Devices
{
    public struct sInfoSonde
    {
        public int numsonde;
        public int unite;
        public int precision;
        public int numchannel;
    }
}
