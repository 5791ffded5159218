/*
 * Describes one device class as six public fields (name, key, constructor and protocol ids, image
 * and a numeric value), filled by the constructor and exposed again through read-only properties.
 */
using System;

namespace SOFT_BUSINESS.Classes.Devices
{
    [Serializable()]
    public class DeviceClass
    {
        /// <summary>
        /// The "" and -1 initializers are overwritten by the only constructor. The fields stay
        /// public and writable even though the matching properties have no setters.
        /// </summary>
        public string name = "";
         public string key = "";
         public int idconstructor = -1;
         public int idprotocole = -1;
         public string image = "";
         public int value = -1;
        public DeviceClass(string Name, string Key, int Idconstructor, int Idprotocole, string Image, int Value)
        {
            this.name = Name;
            this.key = Key;
            this.idconstructor = Idconstructor;
            this.idprotocole = Idprotocole;
            this.image = Image;
            this.value = Value;
        }

        public string Name
        {
            get { return this.name; }
        }
        public string Key
        {
            get { return this.key; }
        }
        public int Idconstructor
        {
            get { return this.idconstructor; }
        }
        public int Idprotocole
        {
            get { return this.idprotocole; }
        }
        public string Image
        {
            get { return this.image; }
        }
        public int Value
        {
            get { return this.value; }
        }
              
       
       
    }
}
