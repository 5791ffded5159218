using System;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Origine de l'attribut
    /// </summary>
    public enum eDeviceAttributeOrigin
    {
        /// <summary>
        /// Tells whether an attribute value comes from the device record, from a probe record, from the
        /// caller's configuration or is a search filter.
        /// </summary>
        DeviceInfo,
        SondeInfo,
        Config,
        Filter
    }
}

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Type d'atttibut
    /// </summary>
    public enum eDeviceAttributeType
    {
        /// <summary>
        /// Declared type of an attribute value; members have implicit values 0 to 4, so reordering
        /// changes any stored number.
        /// </summary>
        Int,
        String,
        Decimal,
        Object,
        Boolean
    }
}
