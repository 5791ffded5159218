/*
 * Treats two configurations as equal when both Id and LastUseDate match; hashing uses Id alone, so
 * equal configurations always share a hash code.
 */
using System;
using System.Collections.Generic;

namespace SOFT_BUSINESS.Classes
{
    public class ConfigurationComparer : IEqualityComparer<Configuration>
    {
        public bool Equals(Configuration x, Configuration y)
        {
            return x.Id.Equals(y.Id) && x.LastUseDate.Equals(y.LastUseDate);
        }

        public int GetHashCode(Configuration obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
