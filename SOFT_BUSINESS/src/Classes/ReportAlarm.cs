/*
 * Describes one report alarm as a mutable settings object: whether it is active, its name, how it
 * reports (eReportAlarmMode), which alarms it covers (eReportAlarmType), three SlaveLink
 * references, an AlarmeEmail and a list of TimeSlot entries. The public parameterless constructor
 * and read/write properties let XmlSerializer rebuild an instance, replacing the constructor's
 * defaults with any values found in the input.
 */
namespace SOFT_BUSINESS.Classes {
    using SOFT_BUSINESS.Classes.Devices;
    using SOFT_BUSINESS.Mail.Messagerie;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable]
    public class ReportAlarm {
        /// <summary>
        /// New alarms start active, report by Email and cover All alarm types.
        /// </summary>
        private bool active = true;
        private string name = "";
        private eReportAlarmMode reportAlarmMode = eReportAlarmMode.Email;
        private eReportAlarmType reportAlarmType = eReportAlarmType.All;
        /// <summary>
        /// The three links start null and the constructor does not set them, so readers must allow
        /// for a missing link.
        /// </summary>
        private SOFT_BUSINESS.Classes.Devices.SlaveLink slavelink = null;
        private SOFT_BUSINESS.Classes.Devices.SlaveLink channelslavelink = null;
        private SOFT_BUSINESS.Classes.Devices.SlaveLink slavelinkalarm = null;
        private AlarmeEmail alarmeEmail = null;
        /// <summary>
        /// Starts as an empty list rather than null; it becomes null only if a caller assigns null
        /// through the setter.
        /// </summary>
        private List<TimeSlot> planificationAlarmeList = new List<TimeSlot>();
        private long id = 0L;

        /// <summary>
        /// Creates a new AlarmeEmail and uses the current local time in ticks as the Id. Two
        /// instances created within the same tick get the same Id. Deserialization overwrites the
        /// generated Id with the stored one.
        /// </summary>
        public ReportAlarm() {
            this.alarmeEmail = new AlarmeEmail();
            this.id = DateTime.Now.Ticks;
        }

        public bool Active {
            get {
                return this.active;
            }
            set {
                this.active = value;
            }
        }

        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }

        public eReportAlarmMode ReportAlarmMode {
            get {
                return this.reportAlarmMode;
            }
            set {
                this.reportAlarmMode = value;
            }
        }

        public eReportAlarmType ReportAlarmType {
            get {
                return this.reportAlarmType;
            }
            set {
                this.reportAlarmType = value;
            }
        }

        public SlaveLink Slavelink {
            get {
                return this.slavelink;
            }
            set {
                this.slavelink = value;
            }
        }

        public SlaveLink Channelslavelink {
            get {
                return this.channelslavelink;
            }
            set {
                this.channelslavelink = value;
            }
        }

        public SlaveLink SlavelinkAlarm {
            get {
                return this.slavelinkalarm;
            }
            set {
                this.slavelinkalarm = value;
            }
        }

        public AlarmeEmail AlarmeEmail {
            get {
                return this.alarmeEmail;
            }
            set {
                this.alarmeEmail = value;
            }
        }

        /// <summary>
        /// Writes the list under an element named PlanificationAlarmeList, with each TimeSlot as a
        /// child element.
        /// </summary>
        [XmlArray("PlanificationAlarmeList")]
        public List<TimeSlot> PlanificationAlarmeList {
            get {
                return this.planificationAlarmeList;
            }
            set {
                this.planificationAlarmeList = value;
            }
        }

        public long Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }

        public enum eReportAlarmMode {
            ReportRf,
            Email
        }

        public enum eReportAlarmType {
            All,
            ThresHold,
            Technical,
            TechnicalComm
        }
    }
}
