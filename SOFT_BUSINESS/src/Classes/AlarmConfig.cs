/*
 * Holds one alarm rule as a plain data object: each field is exposed through a public read-write
 * property, and the parameterless constructor suits XmlSerializer, which skips only FullName.
 * Every constructor draws a fresh random Id and builds the condition list. The two parameterized
 * constructors instead build a single active condition for one device, slave and channel, and they
 * differ only in also setting Number and printing a debug trace. Nothing in this class evaluates
 * the conditions or changes State; the values are only stored here for other code to read and
 * update.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Alarm rule holding a list of conditions and AlarmConfigOperator. Defaults: operator Ou, type
    /// Logiciel, state Normal, both failure counters 1.
    /// </summary>
    public class AlarmConfig
    {
        public enum eAlarmConfigType
        {
            Aucun, Logiciel, Technique, TechniqueComm, RadioFrequence, Materiel
        }
        public enum eAlarmConfigOperator
        {
            Et,Ou,
            /// <summary>
            /// OU shares Ou's underlying value, so OU == Ou is true, and a switch with case labels
            /// for both would not compile.
            /// </summary>
            OU = Ou
        }
        private eAlarmConfigOperator alarmconfigoperator = eAlarmConfigOperator.Ou;
        private eAlarmConfigType alarmConfigType = eAlarmConfigType.Logiciel;
        /// <summary>
        /// Stays 0 from the default and five-argument constructors; only the six-argument
        /// constructor sets it.
        /// </summary>
        private int number = 0;
        /// <summary>
        /// Constructors fill it from an Int64, and every Int64 fits exactly in a decimal.
        /// </summary>
        private decimal id = 0;
        private string name = "";
        private SOFT_BUSINESS.Classes.Devices.SlaveLink slaveParent = null;
        private List<AlarmConfigCondition> alarmConfigConditionList = null;
        private bool ackownledge = false;
        private bool messagemail = false;
        private int nbecheccom = 1;
        private int nbechecvideksrf = 1;
        private bool active = false;
        private bool selected = false;
        private Alarm.eAlarmState state = Alarm.eAlarmState.Normal;
        private Alarm.eTypeAlarm typealarm = Alarm.eTypeAlarm.Aucune;

        public AlarmConfig()
        {
            // Id is the first 8 bytes of a new Guid read as an Int64. It can be negative, and it
            // is unique only with high probability.
            var guid = Guid.NewGuid();
            var bytearray = guid.ToByteArray();
            id = BitConverter.ToInt64(bytearray, 0);

            // The list starts empty rather than null, so callers can Add conditions right away.
            alarmConfigConditionList = new List<AlarmConfigCondition>();
        }

        /// <summary>
        /// Hardware rule with type Materiel and one active condition for the given device, slave
        /// and channel. Number stays 0.
        /// </summary>
        public AlarmConfig(Alarm.eTypeAlarm TypeAlarm,string CodeAppareil, long numSlave, int numChannel, string Name)
        {

            var guid = Guid.NewGuid();
            var bytearray = guid.ToByteArray();
            id = BitConverter.ToInt64(bytearray, 0);

            typealarm = TypeAlarm;
            name = Name;
            alarmConfigType = eAlarmConfigType.Materiel;
            // Only the condition is marked Active, while the rule's own active flag keeps its
            // false default. Operator, state, counters and flags also keep their field defaults.
            alarmConfigConditionList = new List<AlarmConfigCondition>(){
                new AlarmConfigCondition()
                {
                    Active = true,
                    AlarmMode = Alarm.eAlarmMode.Aucun,
                    CodeAppareil = CodeAppareil,
                    Channel = numChannel,
                    Esclave = numSlave
                }
            };
        }

        /// <summary>
        /// Same steps as the five-argument constructor plus Number, with a duplicated body, so a
        /// change to the condition built here must be repeated there.
        /// </summary>
        public AlarmConfig(Alarm.eTypeAlarm TypeAlarm, string CodeAppareil, long numSlave, int numChannel, string Name,int Number)
        {

            var guid = Guid.NewGuid();
            var bytearray = guid.ToByteArray();
            id = BitConverter.ToInt64(bytearray, 0);

            // Debug.Print is compiled only into DEBUG builds.
            Debug.Print(id + " " + numChannel);

            typealarm = TypeAlarm;
            name = Name;
            number = Number;
            alarmConfigType = eAlarmConfigType.Materiel;
            alarmConfigConditionList = new List<AlarmConfigCondition>(){
                new AlarmConfigCondition()
                {
                    Active = true,
                    AlarmMode = Alarm.eAlarmMode.Aucun,
                    CodeAppareil = CodeAppareil,
                    Channel = numChannel,
                    Esclave = numSlave
                }
            };

        }

        public eAlarmConfigOperator AlarmConfigOperator
        {
            get { return alarmconfigoperator; }
            set { alarmconfigoperator = value; }
        }

        public eAlarmConfigType AlarmConfigType
        {
            get { return alarmConfigType; }
            set { alarmConfigType = value; }
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public decimal Id
        {
            get { return id; }
            // The setter accepts any decimal, including values outside the Int64 range that the
            // constructors produce, for example after deserialization.
            set { id = value; }
        }


        public string Name
        {
            get { return name; }
            set { name = value; }
        }


        public SOFT_BUSINESS.Classes.Devices.SlaveLink SlaveParent
        {
            get { return slaveParent; }
            set { slaveParent = value; }
        }

        /// <summary>
        /// Not serialized. It returns an empty string, never null, when name is null or empty.
        /// </summary>
        [XmlIgnore]
        public string FullName
        {
            get
            {
                string retour = "";

                if (!string.IsNullOrEmpty(name))
                    retour = name;

                return retour;
            }
        }

        /// <summary>
        /// Every constructor creates the list, but this setter and deserialization can replace it
        /// with null.
        /// </summary>
        public List<AlarmConfigCondition> AlarmConfigConditionList
        {
            get { return alarmConfigConditionList; }
            set { alarmConfigConditionList = value; }
        }


        public bool Ackownledge
        {
            get { return ackownledge; }
            set { ackownledge = value; }
        }

        public bool MessageMail
        {
            get { return messagemail; }
            set { messagemail = value; }
        }

        /// <summary>
        /// Stored as given, with no check that keeps it at 1 or more, so 0 or negative counts pass
        /// through unchanged.
        /// </summary>
        public int NbEchecCom
        {
            get { return nbecheccom; }
            set { nbecheccom = value; }
        }

        public int NbEchecVideKsrf
        {
            get { return nbechecvideksrf; }
            set { nbechecvideksrf = value; }
        }

        
        /// <summary>
        /// Separate from the Active flags on the conditions: a hardware rule can have an active
        /// condition while this stays false.
        /// </summary>
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        /// <summary>
        /// Starts Normal, and only an outside caller of the setter changes it.
        /// </summary>
        public Alarm.eAlarmState State
        {
            get { return state; }
            set { state = value; }
        }
        
        /// <summary>
        /// The parameterized constructors set it from their argument; the default constructor
        /// leaves Aucune.
        /// </summary>
        public Alarm.eTypeAlarm TypeAlarm
        {
            get { return typealarm; }
            set { typealarm = value; }
        }
    }
}
