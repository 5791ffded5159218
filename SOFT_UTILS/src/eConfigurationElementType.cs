
/*
 * Enumerates two configuration element kinds, holding either a string or an integer.
 */
namespace SOFT_UTILS
{
    namespace CONFIGURATION
    {
        public enum eConfigurationElementType
        {
            /// <summary>
            /// Value zero, so an unset field of this type means StringElement.
            /// </summary>
            StringElement,
            IntegerElement,
        }
    }
}
