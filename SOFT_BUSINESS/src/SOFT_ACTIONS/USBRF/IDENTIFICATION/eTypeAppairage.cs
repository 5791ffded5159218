/*
 * Two-member enum; default numbering makes appareil 0 and navette 1.
 */
using System.Xml.Serialization;

namespace SOFT_ACTIONS.USBRF.IDENTIFICATION
{
    public enum eTypeAppairage
    {
        appareil,
        navette
    }
}
