/*
 * Holds one alarm threshold condition: its thresholds, delays, mode, device identification and
 * latest state, as properties over private fields that do no checking of their own. TestCondtition
 * holds all the logic. It reads AlarmMode, Seuil1 and Seuil2, compares a measured value against
 * them as float, and reports through two ref parameters which threshold was hit. Properties marked
 * XmlIgnore are skipped by XmlSerializer, so their working values do not survive a serialize and
 * deserialize round trip, while the other public read/write properties are written out.
 */
using System;
using System.Xml.Serialization;
using SOFT_UTILS;


namespace SOFT_BUSINESS.Classes
{
    public class AlarmConfigCondition : Object
    {
        /// <summary>
        /// ALARM and COMPUTED are aliases with the same underlying values as slave and
        /// computedfunction, so ALARM == slave is true and parsing "ALARM" yields the slave value.
        /// ToString on such a value may return either name, so code that compares names rather than
        /// values can see either spelling.
        /// </summary>
        public enum eTypeLinkConfigCondition { slave, computedfunction, ALARM = slave, COMPUTED = computedfunction };

        #region FIELDS       

        private decimal seuil1 = 0;
        private decimal seuil2 = 0;
        private int temporisation1 = 0;      
        private decimal seuilconcerne = 0;
        private int seuilindex = 0;
        /// <summary>
        /// Both mode fields start at Aucun. Aucun has no case in TestCondtition, so a condition
        /// whose AlarmMode is never set always tests false.
        /// </summary>
        private Alarm.eAlarmMode alarmModeConcerne = Alarm.eAlarmMode.Aucun;
        private int temporisation2 = 0;   
        private Alarm.eAlarmMode alarmMode = Alarm.eAlarmMode.Aucun;
        private bool conditionAlreadyInAlarm = false;
        private string mode = "";
        private bool active = true;
        private bool relaiscondition = false;
        private long esclave = 0;
        private bool enAlarme = false;
        private bool enAlarmewithtempo = false;       
        private string codeappareil = "";
        private int channel = 0;
        private string unite = "";
        private string appareil = "";
        private int indexalarmconfig = 0;
        private Alarm.eAlarmState state = Alarm.eAlarmState.Normal;
        private DateTime? datestatechanged = null;
        private DateTime? processdate = null;
        /// <summary>
        /// Starts at 0 rather than null, so a new instance reports LastValue as 0 until a caller
        /// sets it.
        /// </summary>
        private float? lastvalue = 0;
        private decimal idmesure = 0;
        /// <summary>
        /// Has no initializer, so Acquire is DateTime.MinValue until set, while DateStateChanged
        /// and ProcessDate start as null.
        /// </summary>
        private DateTime acquire;
        private eTypeLinkConfigCondition typeLinkConfigCondition = eTypeLinkConfigCondition.slave;

        #endregion

        #region PROPERTIES

        public decimal Seuil1
        {
            get { return seuil1; }
            set { seuil1 = value; }
        }

        public decimal Seuil2
        {
            get { return seuil2; }
            set { seuil2 = value; }
        }

        public int Temporisation1
        {
            get { return temporisation1; }
            set { temporisation1 = value; }
        }
           
        [XmlIgnore]
        public decimal Seuilconcerne
        {
            get { return seuilconcerne; }
            set { seuilconcerne = value; }
        }

        [XmlIgnore]
        public int SeuilIndex
        {
            get { return seuilindex; }
            set { seuilindex = value; }
        }

        [XmlIgnore]
        public Alarm.eAlarmMode AlarmModeConcerne
        {
            get { return alarmModeConcerne; }
            set { alarmModeConcerne = value; }
        }
       
        public int Temporisation2
        {
            get{return temporisation2;}
            set{temporisation2 = value;}
        }
      
        public Alarm.eAlarmMode AlarmMode
        {
            get{return alarmMode;}
            set{alarmMode = value;}
        }

        public bool ConditionAlreadyInAlarm
        {
            get { return conditionAlreadyInAlarm; }
            set { conditionAlreadyInAlarm = value; }
        }

        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        [XmlIgnore]
        public bool RelaisCondition
        {
            get { return relaiscondition; }
            set { relaiscondition = value; }
        }

        public Int64 Esclave
        {
            get { return esclave; }
            set { esclave = value; }
        }

        public int NumEsclave
        {
            get 
            {
                int Result = 0;

                // Goes through the decimal text of the Int64 value and int.TryParse. For example,
                // 12 gives 12, but a value beyond int range such as 3000000000 fails the parse and
                // yields 0, which cannot be told apart from an Esclave of 0.
                int.TryParse(esclave.ToString(), out Result);

                return Result; 
            }
        }

        public bool _enAlarme
        {
            get { return enAlarme; }
            set { enAlarme = value; }
        }

        public bool EnAlarmeWithTempo
        {
            get { return enAlarmewithtempo; }
            set { enAlarmewithtempo = value; }
        }
       
        public string CodeAppareil
        {
            get { return codeappareil; }
            set { codeappareil = value; }
        }

        public int Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }


        public string Appareil
        {
            get { return appareil; }
            set { appareil = value; }
        }

        [XmlIgnore]
        public int IndexAlarmConfig
        {
            get { return indexalarmconfig; }
            set { indexalarmconfig = value; }
        }

        public Alarm.eAlarmState State
        {
            get { return state; }
            set { state = value; }
        }

        public DateTime? DateStateChanged
        {
            get { return datestatechanged; }
            set { datestatechanged = value; }
        }

        public DateTime? ProcessDate
        {
            get { return processdate; }
            set { processdate = value; }
        }

        public float? LastValue
        {
            get { return lastvalue; }
            set { lastvalue = value; }
        }

        public decimal IdMesure
        {
            get { return idmesure; }
            set { idmesure = value; }
        }

        public DateTime Acquire
        {
            get { return acquire; }
            set { acquire = value; }
        }

       public eTypeLinkConfigCondition TypeLinkConfigCondition
        {
            get { return typeLinkConfigCondition; }
            set { typeLinkConfigCondition = value; }
        }


        #endregion

        #region METHODS

        /// <summary>
        /// Returns true when valeur puts the condition in alarm for the current AlarmMode. On a hit
        /// it writes the threshold into SeuilConcerne and 1 or 2 into nSeuil; otherwise the
        /// caller's ref values stay as they were, except in the hysteresis branch below. A null
        /// valeur makes every lifted comparison false, so the result is false with both refs
        /// untouched. Modes without a case here also return false.
        /// </summary>
        public bool TestCondtition(float? valeur, ref decimal SeuilConcerne, ref int nSeuil)
        {
            bool Exp = false;

            //      TEST DE LA CONDITION
            switch (AlarmMode)
            {
                case Alarm.eAlarmMode.FrontMontant:
                case Alarm.eAlarmMode.FrontDescendant:

                    // Seuil1 is a decimal cast to float, so a threshold such as 0.1 is compared as
                    // the nearest float. A reading exactly equal to Seuil1 counts for FrontMontant
                    // (>=) but not for FrontDescendant (<).
                    if (((AlarmMode == Alarm.eAlarmMode.FrontMontant) && ((float?)valeur >= ((float)Seuil1)))
                        || ((AlarmMode == Alarm.eAlarmMode.FrontDescendant) && ((float?)valeur < ((float)Seuil1))))
                    {
                        Exp = true;
                        SeuilConcerne = Seuil1;
                        nSeuil = 1;
                    }
                    else
                    {
                        Exp = false;
                    }
                    break;


                case Alarm.eAlarmMode.Surveillance:

                    //teste seuil 1
                    if ((float?)valeur >= (float)Seuil1)
                    {

                        Exp = true;
                        SeuilConcerne = Seuil1;
                        nSeuil = 1;
                    }
                    //teste seuil 2
                    else if ((float?)valeur <= (float)Seuil2)
                    {

                        Exp = true;
                        SeuilConcerne = Seuil2;
                        nSeuil = 2;
                    }
                    else
                    {
                        Exp = false;
                    }
                    break;


                case Alarm.eAlarmMode.FrontMontantHysteresis:
                case Alarm.eAlarmMode.FrontDescendantHysteresis:
                case Alarm.eAlarmMode.Regulation:

                    // When Seuil1 > Seuil2, alarm is at or above Seuil1 and clearing at or below
                    // Seuil2; otherwise the directions swap. With Seuil1=30 and Seuil2=25: 31
                    // gives true, SeuilConcerne 30, nSeuil 1; 24 gives false, nSeuil 2; 27 gives
                    // false with both refs unchanged, since Exp starts false and neither test
                    // matches.
                    if (Seuil1 > Seuil2)
                    {
                        if ((float?)valeur >= (float)Seuil1)
                        {
                            Exp = true;
                            SeuilConcerne = Seuil1;
                            nSeuil = 1;
                        }

                        // This is a separate if, not an else. With Seuil1 > Seuil2, both tests
                        // cannot hold for the same value.
                        if ((float?)valeur <= (float)Seuil2)
                        {
                            Exp = false;
                            nSeuil = 2;
                        }
                    }
                    else
                    {
                        if ((float?)valeur <= (float)Seuil1)
                        {

                            Exp = true;
                            SeuilConcerne = Seuil1;
                            nSeuil = 1;
                        }

                        // When Seuil1 equals Seuil2 and valeur equals them, both tests pass in
                        // order. The first sets true, SeuilConcerne and nSeuil 1; this one then
                        // resets the result to false and nSeuil to 2, leaving SeuilConcerne at
                        // Seuil1.
                        if ((float?)valeur >= (float)Seuil2)
                        {
                            Exp = false;
                            nSeuil = 2;
                        }
                    }
                    break;
            }
            return Exp;
        }
        #endregion
    }

}
