/*
 * Holds one named configuration entry with its type, a default value fixed when it is created, and
 * a separate current value that callers set later; only the type and the current value can change
 * after construction.
 */
using System;
namespace SOFT_UTILS.CONFIGURATION
{
    public class ConfigurationElement:IDisposable
    {
        eConfigurationElementType _configurationElementType;
        /// <summary>
        /// Starts null, because the constructor does not copy the default into it, so reading Value
        /// before any assignment gives null rather than Defautvalue.
        /// </summary>
        String _value;
        String _defautvalue;
        String _name;
        public eConfigurationElementType ConfigurationElementType
        {
            get
            {
                return _configurationElementType;
            }
            set
            {
                _configurationElementType = value;
            }
        }
        public String Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
        /// <summary>
        /// Read-only; it is set once by the constructor.
        /// </summary>
        public String Defautvalue {
            get
            {
                return _defautvalue;
            }
        }
        public String Name
        {
            get
            {
                return _name;
            }
        }
        public ConfigurationElement(eConfigurationElementType ConfigurationElementType, String Name, String DefautValue)
        {
            _configurationElementType = ConfigurationElementType;
            _name = Name;
            _defautvalue = DefautValue;
        }
        public void Dispose()
        {

        }
        ~ ConfigurationElement() {
        }
    }
}
