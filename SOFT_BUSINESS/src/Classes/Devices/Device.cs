using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Ce que tout appareil porte : ses attributs (fiche GLOBAL et relevés du bus), ses alarmes et son mode
    /// de fonctionnement.
    /// </summary>
    public class Device
    {
        protected List<AlarmConfig> alarmsconfiglist = new List<AlarmConfig>();
        protected DeviceAttribute[] deviceattributes = new DeviceAttribute[0];
        protected int fonctionnementmode = 0;

        [XmlArray("AlarmConfigList")]
        public List<AlarmConfig> AlarmConfigList
        {
            get { return alarmsconfiglist; }
            set { alarmsconfiglist = value; }
        }

        [XmlIgnore]
        public DeviceAttribute[] DeviceAttributes
        {
            get { return deviceattributes; }
        }

        public int FonctionnementMode
        {
            get { return fonctionnementmode; }
            set { fonctionnementmode = value; }
        }

        /// <summary>
        /// attribut par son nom (sans casse), null s'il manque
        /// </summary>
        public DeviceAttribute FindAttribute(string name)
        {
            return deviceattributes.FirstOrDefault(a => a.Name.ToUpper() == name.ToUpper());
        }
    }
}
