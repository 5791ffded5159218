/*
 * Holds a text paired with a ReportAlarm.eReportAlarmMode value, both freely readable and writable
 * through plain properties.
 */
namespace SOFT_BUSINESS.Classes {
    using System.Resources;
    using System.Runtime.CompilerServices;

    public class ModeInfo {
        /// <summary>
        /// Starts empty rather than null, so Text can be read without a null check before it is
        /// set.
        /// </summary>
        private string text = "";
        private SOFT_BUSINESS.Classes.ReportAlarm.eReportAlarmMode reportAlarmMode = SOFT_BUSINESS.Classes.ReportAlarm.eReportAlarmMode.Email;

        public string Text {
            get {
                return this.text;
            }
            set {
                this.text = value;
            }
        }

        public SOFT_BUSINESS.Classes.ReportAlarm.eReportAlarmMode ReportAlarmMode {
            get {
                return this.reportAlarmMode;
            }
            set {
                this.reportAlarmMode = value;
            }
        }
    }
}
