using System;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Origine de l'attribut
    /// </summary>
    public enum eDeviceAttributeOrigin
    {
        /// <summary>
        /// Tells whether an attribute value comes from the device record or from a probe record.
        /// </summary>
        DeviceInfo,
        SondeInfo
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
