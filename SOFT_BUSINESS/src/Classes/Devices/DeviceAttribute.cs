/*
 * Holds one named attribute of a device instance: a name, an untyped value, a declared value type
 * and an origin, each kept in a private field behind a plain get/set property. Callers either pass
 * the type explicitly or let the three-argument origin constructor infer it from the value's
 * runtime type.
 */
using System;
using System.Xml.Serialization;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Attributes for device instance
    /// </summary>
    [Serializable()]
    public class DeviceAttribute
    {
        private string m_name;
        private object m_value;
        private eDeviceAttributeType m_type;

        private eDeviceAttributeOrigin m_deviceAttributeOrigin;

        /// <summary>
        /// Leaves every field at its default: a null name and value, and zero-valued type and
        /// origin. Properties must be set afterwards. A public parameterless constructor is also
        /// what XmlSerializer needs to rebuild the object.
        /// </summary>
        public DeviceAttribute()
        { 
        }

        /// <summary>
        /// The origin is not set here and stays at the enum's zero value.
        /// </summary>
        public DeviceAttribute(string name, object value, eDeviceAttributeType deviceAttributeType)
        {
            this.Name = name;
            this.Value = value;
            this.DeviceAttributeType = deviceAttributeType;

        }

        public DeviceAttribute(string name, object value, eDeviceAttributeType deviceAttributeType, eDeviceAttributeOrigin deviceAttributeOrigin)
        {
            this.Name = name;
            this.Value = value;
            this.DeviceAttributeType = deviceAttributeType;

            this.DeviceAttributeOrigin = deviceAttributeOrigin;
        }

        public DeviceAttribute(string name, object value, eDeviceAttributeOrigin deviceAttributeOrigin)
        {
            this.Name = name;
            this.Value = value;

            // The type is chosen by matching the upper-cased full runtime type name. For example,
            // 42 gives "SYSTEM.INT32" and so eDeviceAttributeType.Int. Any other type leaves
            // DeviceAttributeType at its zero value, and a null value throws
            // NullReferenceException here.
            string valreadableType = value.GetType().ToString().ToUpper();

            switch (valreadableType)
            {
                case "SYSTEM.INT32":
                    this.DeviceAttributeType = eDeviceAttributeType.Int;
                    break;
                  
            }

            this.DeviceAttributeOrigin = deviceAttributeOrigin;
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public eDeviceAttributeType DeviceAttributeType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public eDeviceAttributeOrigin DeviceAttributeOrigin
        {
            get { return m_deviceAttributeOrigin; }
            set { m_deviceAttributeOrigin = value; }
        }
    }
}
