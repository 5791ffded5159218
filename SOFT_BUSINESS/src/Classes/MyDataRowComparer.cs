/*
 * Treats two DataRows as equal when the string forms of their first column match, so methods
 * taking an IEqualityComparer of DataRow, such as Distinct, compare on that column only.
 */
using System.Collections.Generic;
using System.Data;

namespace SOFT_BUSINESS.Classes
{
    public class MyDataRowComparer : IEqualityComparer<DataRow>
    {
        #region IEqualityComparer<DataRow> Members

        public bool Equals(DataRow x, DataRow y)
        {
            if (x[0].ToString() != y[0].ToString())
            {
                return false;
            }
            else return true;    
        }

        public int GetHashCode(DataRow obj)
        {
            return obj.ToString().GetHashCode();
        }

        #endregion
    }
}
