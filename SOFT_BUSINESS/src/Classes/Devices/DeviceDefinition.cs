namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// classe d'option d'un appareil partagé par tous les appareils de la messe..
    /// </summary>
    public struct DeviceOption
    {
        /// <summary>
        /// Option fields are all kept as text; TypeDotnet names the type the Value text is read as.
        /// </summary>
        public string DeviceCode;
        public string Code;
        public string Key;
        public string Name;
        public string AdresseValue;
        public string IndiceValue;
        public string TypeDotnet;
        public string Protocole;
        public string Constructor;
        public string ParentKey;
        public string Format;
        public string Value;
        public string InfoVersion;
    }

    /// <summary>
    /// AfficheurMode 
    /// </summary>
    public enum AfficheurMode
    {
        /// <summary>
        /// Explicit values 0 and 1; the default of an unset field is Analogic.
        /// </summary>
        Analogic=0,
        Numeric=1,
        // Noms des écrans du configurateur : l'afficheur montre ses propres mesures
        Tension=Analogic, TENSION=Analogic, AssociatedThermopile4K=Analogic, WindowCom=Analogic
    }
    /// <summary>
    /// Constructeur définissant le driver saclable /modbus à utilise
    /// </summary>
    public enum ConstructorDriver
    {
        /// <summary>
        /// Chooses the driver; default 0 is Norneren.
        /// </summary>
        Norneren=0,
        Adam =1
    }
    /// <summary>
    /// Position des device sur le bus scalable
    /// </summary>
    public enum SlaveOrder
    {
        /// <summary>
        /// Values are bus positions starting at 1, not a count; no member holds 0, so an unset
        /// field matches none.
        /// </summary>
        Capteurkimo = 1,
        Moduleadam1 = 2,
        Analogicafficheurkimo =3,
        Numericafficheurkimo = 4,
        Moduleadam2 = 5
    }
}
