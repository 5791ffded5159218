/*
 * Describes one selectable speed: a display name, a numeric value and a selected flag.
 * ParamIdent.SqlLoadSpeeds fills one of these for each speed row.
 */
using System.Data.SqlServerCe;

using SOFT_UTILS;
using SOFT_DAL;

namespace SOFT_BUSINESS.Classes.Devices
{
    public class Speed
    {
        private string name = "";
        /// <summary>
        /// Stays 0 when the stored value is null.
        /// </summary>
        private int speedvalue=0;
        private bool selected = false;

        public string Name
        {
            get { return name; }
            set{ name = value; }
        }

        public int Speedvalue
        {
            get { return speedvalue; }
            set { speedvalue = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }
    }
}
