/*
 * Holds the settings of one acquisition channel as an XML-serializable object. These cover its
 * number and label, a base unit and a conversion unit with their codes, conversion coefficients
 * and limits, range and signal bounds, counter and filter settings, and a few runtime-only flags.
 * Most members are plain properties over private fields that start at the defaults given here.
 * FullName, GenererFullName and GetUniteEnregistree derive display text and a recorded unit from
 * those fields. In both unit paths a conversion unit code that is empty or "AUCUNE" means the base
 * unit is used, and "OTHERS" leads to the free-text unit.
 */
using System;
using System.Xml.Serialization;
using SOFT_DAL;
using System.Drawing;
using SOFT_DIALOG;
using SOFT_BUSINESS.Classes;
using System.Windows.Forms;

namespace SOFT_BUSINESS.Classes.Devices
{
    [Serializable()]
    [XmlRootAttribute()]
    public class Channel
    {
        /// <summary>
        /// FullName and GenererFullName add the "Voie n" prefix only when this is zero or more, so
        /// a negative number leaves just the label and unit.
        /// </summary>
        private int number = 0;

        private int unitNumber = -1;

        private int digitNumber = -1;

        private string label = "";

        private string prefix = "";

        private string unite = "";

        private string unitecode = "";

        /// <summary>
        /// In GetUniteEnregistree, the value "OTHERS" makes the non-global base unit come from
        /// unitelibre instead of unite.
        /// </summary>
        private string unitecodeglobal = "";

        private string uniteconv = "";

        private string uniteconvcode = "";

        /// <summary>
        /// An empty value or "AUCUNE" here means no conversion unit, both for the bracketed unit in
        /// GenererFullName and for the recorded unit in GetUniteEnregistree.
        /// </summary>
        private string uniteconvcodeglobal = "";

        private int digitNumberConv = -1;

        private float penteconvA = 0;

        private float offsetconvB = 0;

        private float conversionMin = 0;

        private float conversionMax = 0;

        private float offsetmesure = 0;

        private Nullable<int> digitalmode;

        private bool enabled = true;

        private bool selected = false;

        private Nullable<int> mode;

        /// <summary>
        /// The Convertion property itself carries no XmlIgnore; as a public read/write property,
        /// XmlSerializer still writes and reads it.
        /// </summary>
        [XmlIgnore()]
        private bool convertion = false;

        /// <summary>
        /// Backing field for UtLibre. That property is marked XmlIgnore, so this flag lives only in
        /// memory.
        /// </summary>
        private bool gf = false;

        private string imagename = "CHANNEL";

        /// <summary>
        /// Kept as an Int32 rather than a drawing color, so XmlSerializer writes it as a plain
        /// number.
        /// </summary>
        private Int32 color = 0;

        private int sonde = 0;

        private Decimal rangemin = 0;

        private Decimal rangemax = 0;

        private Decimal palgemin = 0;

        private Decimal plagemax = 0;

        private Decimal signalmin = 0;

        private Decimal signalmax = 0;

        /// <summary>
        /// Runtime-only value behind LastValue; null until something assigns it, and never written
        /// to XML.
        /// </summary>
        private Nullable<float> lastValue = null;

        private bool computedvalue = false;

        /// <summary>
        /// Written as a nested element through the ComputedFunction property when not null; with
        /// the default XmlElement settings a null value is left out of the XML.
        /// </summary>
        private ComputedFunction computedfunction = null;

        private bool savecountervalue = false;

        private bool enabledigitalfilter = false;

        private bool invertsignal = false;

        private int reference = 0;

        private string typeentree = "";

        /// <summary>
        /// Used as the recorded unit by GetUniteEnregistree when a unit code is "OTHERS" and the
        /// non-global unit is asked for.
        /// </summary>
        private string unitelibre = "Pulse";
     
        private int filterlowwidth = 5;

        private int filterhighwidth = 5;

        private int counterstatus = 0;

        private int lastcountervalue = 0;

        private int lastlactchstatus = 0;

        private int latchresetoption = 0;

        private float offset = 0;

        private int integration = 0;

        private bool invertmode = false;

        private bool alarmrelaisstate = false;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading XML; every field then keeps its initializer default until the matching element
        /// is read.
        /// </summary>
        public Channel()
        {
        }

        /// <summary>
        /// Sets only the number and label; units, ranges and flags keep their defaults.
        /// </summary>
        public Channel(int Number, string Label)
        {
            this.number = Number;
            this.label = Label; 
        }

        [XmlElement()]
        public int Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }

        [XmlElement()]
        public int UnitNumber
        {
            get
            {
                return this.unitNumber;
            }
            set
            {
                this.unitNumber = value;
            }
        }

        [XmlElement()]
        public int DigitNumber
        {
            get
            {
                return this.digitNumber;
            }
            set
            {
                this.digitNumber = value;
            }
        }

        [XmlElement()]
        public string Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }

        /// <summary>
        /// Marked XmlIgnore, so a prefix set here is not kept when the channel is saved to XML.
        /// </summary>
        [XmlIgnore()]
        public string Prefix
        {
            get
            {
                return this.prefix;
            }
            set
            {
                this.prefix = value;
            }
        }

        [XmlElement()]
        public string Unite
        {
            get
            {
                return this.unite;
            }
            set
            {
                this.unite = value;
            }
        }

        [XmlElement()]
        public string UniteCode
        {
            get
            {
                return this.unitecode;
            }
            set
            {
                this.unitecode = value;
            }
        }

        [XmlElement()]
        public string UniteCodeGlobal
        {
            get
            {
                return this.unitecodeglobal;
            }
            set
            {
                this.unitecodeglobal = value;
            }
        }

        [XmlElement()]
        public string UniteConv
        {
            get
            {
                return this.uniteconv;
            }
            set
            {
                this.uniteconv = value;
            }
        }

        [XmlElement()]
        public string UniteConvCode
        {
            get
            {
                return this.uniteconvcode;
            }
            set
            {
                this.uniteconvcode = value;
            }
        }

        [XmlElement()]
        public string UniteConvCodeGlobal
        {
            get
            {
                return this.uniteconvcodeglobal;
            }
            set
            {
                this.uniteconvcodeglobal = value;
            }
        }

        [XmlElement()]
        public int DigitNumberConv
        {
            get
            {
                return this.digitNumberConv;
            }
            set
            {
                this.digitNumberConv = value;
            }
        }

        [XmlElement()]
        public float PenteConvA
        {
            get
            {
                return this.penteconvA;
            }
            set
            {
                this.penteconvA = value;
            }
        }

        [XmlElement()]
        public float OffsetConvB
        {
            get
            {
                return this.offsetconvB;
            }
            set
            {
                this.offsetconvB = value;
            }
        }

        [XmlElement()]
        public float ConversionMin
        {
            get
            {
                return this.conversionMin;
            }
            set
            {
                this.conversionMin = value;
            }
        }

        [XmlElement()]
        public float ConversionMax
        {
            get
            {
                return this.conversionMax;
            }
            set
            {
                this.conversionMax = value;
            }
        }

        [XmlElement()]
        public float OffsetMesure
        {
            get
            {
                return this.offsetmesure;
            }
            set
            {
                this.offsetmesure = value;
            }
        }

        [XmlElement()]
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        [XmlElement()]
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
            }
        }

        /// <summary>
        /// Read and written by XmlSerializer like the other public read/write properties, since
        /// only its backing field carries XmlIgnore.
        /// </summary>
        public bool Convertion
        {
            get
            {
                return convertion;
            }
            set
            {
                convertion = value;
            }
        }

        /// <summary>
        /// Exposes the gf field under another name; not serialized.
        /// </summary>
        [XmlIgnore()]
        public bool UtLibre
        {
            get
            {
                return gf;
            }
            set
            {
                gf = value;
            }
        }

        [XmlElement()]
        public string ImageName
        {
            get
            {
                return this.imagename;
            }
            set
            {
                this.imagename = value;
            }
        }

        [XmlElement()]
        public Int32 Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
            }
        }

        /// <summary>
        /// Display name with the base unit: number 2, label "T" and unite "°C" give "Voie 2 T
        /// [°C]".
        /// </summary>
        [XmlIgnore()]
        public string FullNameWithUnit
        {
            get
            {
                return GenererFullName(false);
            }
        }

        /// <summary>
        /// Display name with the conversion unit when a conversion code is set, else the same text
        /// as FullNameWithUnit.
        /// </summary>
        [XmlIgnore()]
        public string FullNameWithConvUnit
        {
            get
            {
                return GenererFullName(true);
            }
        }

        [XmlElement()]
        public int Sonde
        {
            get
            {
                return this.sonde;
            }
            set
            {
                this.sonde = value;
            }
        }

        [XmlElement()]
        public Decimal RangeMin
        {
            get
            {
                return this.rangemin;
            }
            set
            {
                this.rangemin = value;
            }
        }

        [XmlElement()]
        public Decimal RangeMax
        {
            get
            {
                return this.rangemax;
            }
            set
            {
                this.rangemax = value;
            }
        }

        [XmlElement()]
        public Decimal PlageMin
        {
            get
            {
                return this.palgemin;
            }
            set
            {
                this.palgemin = value;
            }
        }

        [XmlElement()]
        public Decimal PlageMax
        {
            get
            {
                return this.plagemax;
            }
            set
            {
                this.plagemax = value;
            }
        }

        [XmlElement()]
        public Decimal SignalMin
        {
            get
            {
                return this.signalmin;
            }
            set
            {
                this.signalmin = value;
            }
        }

        [XmlElement()]
        public Decimal SignalMax
        {
            get
            {
                return this.signalmax;
            }
            set
            {
                this.signalmax = value;
            }
        }

        [XmlIgnore()]
        public Nullable<float> LastValue //Derniere valeur enregistrée ou lue par ce channel
        {
            get { return lastValue; }
            set { lastValue = value; }
        }
       
        [XmlElement()]
        public bool ComputedValue
        {
            get { return computedvalue; }
            set { computedvalue = value; }
        }

        [XmlElement()]
        public ComputedFunction ComputedFunction
        {
            get { return computedfunction; }
            set { computedfunction = value; }
        }

        /// <summary>
        /// Unlike GenererFullName it adds no unit and puts the space before the label whether or
        /// not a prefix was written, so number 3 with label "Temp" gives "Voie 3 Temp" and number
        /// -1 gives " Temp".
        /// </summary>
        [XmlIgnore()]
        public string FullName
        {
            get
            {
                string s = "";
                if (number >= 0)
                {
                    s = "Voie " + number.ToString();
                }
                if (!String.IsNullOrEmpty(label)) s = s + " " + label;
                return s;                
            }
        }

        [XmlElement()]
        public bool SaveCounterValue
        {
            get { return savecountervalue; }
            set { savecountervalue = value; }
        }

        [XmlElement()]
        public bool EnableDigitalFilter
        {
            get { return enabledigitalfilter; }
            set { enabledigitalfilter = value; }
        }

        [XmlElement()]
        public bool InvertSignal
        {
            get { return invertsignal; }
            set { invertsignal = value; }
        }

        [XmlElement()]
        public Int32? DigitalMode
        {
            get { return digitalmode; }
        }
 
	    [XmlElement()]
        public Nullable<int> Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        [XmlElement()]
        public int Reference
        {
            get { return reference; }
            set { reference = value; }
        }
        
        [XmlElement()]
        public string TypeEntree
        {
            get { return typeentree; }
            set { typeentree = value; }
        }

        [XmlElement()]
        public string UniteLibre
        {
            get { return unitelibre; }
            set { unitelibre = value; }
        }
 
        [XmlElement()]
        public int FilterLowWidth
        {
            get { return filterlowwidth; }
        }
        
        [XmlElement()]
        public int FilterHighWidth
        {
            get { return filterhighwidth; }
        }
          
        [XmlElement()]
        public int CounterStatus
        {
            get { return counterstatus; }
        }

        [XmlElement()]
        public int LastCounterValue
        {
            get { return lastcountervalue; }
        }

        /// <summary>
        /// Backed by the field lastlactchstatus.
        /// </summary>
        [XmlElement()]
        public int LastLatchStatus
        {
            get { return lastlactchstatus; }
            set { lastlactchstatus = value; }
        }

        [XmlElement()]
        public int LatchResetOption
        {
            get { return latchresetoption; }
            set { latchresetoption = value; }
        }

        [XmlElement()]
        public float Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        [XmlElement()]
        public int Integration
        {
            get { return integration; }
            set { integration = value; }
        }

        public bool InvertMode
        {
            get { return invertmode; }
            set { invertmode = value; }
        }

        public bool AlarmRelaisState
        {
            get { return alarmrelaisstate; }
            set { alarmrelaisstate = value; }
        }

	/// <summary>
	/// Builds "Voie n", then the label, then one bracketed unit. The conversion unit is chosen only
	/// when showConvUnit is true and uniteconvcodeglobal is neither empty nor "AUCUNE"; otherwise
	/// the base unit is used. Example: number 2, label "T", unite "°C", uniteconv "°F",
	/// uniteconvcodeglobal "F" give "Voie 2 T [°F]" for true and "Voie 2 T [°C]" for false.
	/// </summary>
	public string GenererFullName(bool showConvUnit)
        {
            
            string s = "";
            if (number >= 0)
            {
                s = "Voie " + number.ToString();
            }
            if (!String.IsNullOrEmpty(label))
            { 
                // Adds the separating space only after a prefix, so a negative number does not
                // leave a leading space here.
                if (s != "") s += " ";
                s += label; 
            }
            // When this test passes but uniteconv is empty, no bracket is added at all; the base
            // unit is not used as a fallback in that case.
            if (showConvUnit && uniteconvcodeglobal != "AUCUNE" && !String.IsNullOrEmpty(uniteconvcodeglobal))
            {
                if (!String.IsNullOrEmpty(uniteconv))
                {
                    s = s + " [" + uniteconv + "]";
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(unite))
                {
                    s = s + " [" + unite + "]";
                }    
            }
            return s;
        }

       /// <summary>
       /// Returns the unit under which values are recorded, either as a global code (globalUnit
       /// true) or as unit text (false). It first picks the base unit, then lets a set conversion
       /// unit replace it unless the parent is the excluded device type. Example with
       /// UniteCodeGlobal "OTHERS", unitelibre "Pulse" and no conversion code: false gives "Pulse",
       /// true gives "OTHERS".
       /// </summary>
       public string GetUniteEnregistree(Device parentDevice, bool globalUnit)
       {
            
            // For globalUnit true this base code stays the result unless a conversion code
            // replaces it below.
            string enregunit = UniteCodeGlobal;
            if (!globalUnit)
            {
                enregunit = unite;
                // Inside this branch globalUnit is already false, so the inner test always passes
                // and the result ends as unitelibre.
                if (UniteCodeGlobal == "OTHERS")
                {
                    enregunit = UniteCodeGlobal;
                    if (!globalUnit)
                    {
                        enregunit = unitelibre;
                    }

                }
            }
            // A null parent device does not block the conversion unit. Only a
            // DeviceNornerenKistockUsbRf parent keeps the base unit.
            bool okreverse = true;
            if (parentDevice != null)
            {
                if (parentDevice is DeviceNornerenKistockUsbRf)
                {
                    okreverse = false;
                }
            }
            // When the conversion code is usable it replaces the base unit entirely; the base-unit
            // choice above is then discarded.
            if (okreverse)
            {
                // An empty code or "AUCUNE" leaves the base unit from above in place.
                if (!String.IsNullOrEmpty(UniteConvCodeGlobal) && UniteConvCodeGlobal != "AUCUNE")
                {
                    enregunit = UniteConvCodeGlobal;
                    if (!globalUnit)
                    {
                        enregunit = uniteconv;
                        // As for the base unit, "OTHERS" switches the text form to unitelibre, so
                        // both units share the same free-text value.
                        if (UniteConvCodeGlobal == "OTHERS")
                        {
                            enregunit = unitelibre;
                        }

                    }
                }
            }
            return enregunit;
        }

        /// <summary>
        /// Changes only the unit text, not unitecode or unitecodeglobal. GenererFullName shows the
        /// new text, but GetUniteEnregistree with globalUnit true still returns the stored code.
        /// </summary>
        public void SetUnit(string unitvalue) 
        {
            unite = unitvalue;
        }

    }
}
