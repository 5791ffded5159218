/*
 * Talks to a KISTOCK logger over its radio link through the USB base, and keeps the result in the
 * shared Slave record. Identification asks the logger for its product code, serial, version,
 * signal and battery. It then loads the GLOBAL record for that code and rebuilds the channel list
 * from one read of immediate values. ReadValues reuses the radio number and the enabled channels
 * left by identification, turning each returned value into a Mesure and each alarm state into an
 * Alarm. Both paths go through one lazily created protocol object, and IsMotorAcquiring only works
 * with the Database given to the one-argument constructor.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml.Serialization;
using SOFT_DIALOG;
using SOFT_BUSINESS.Protocoles;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Enregistreur KISTOCK joint par radio à travers la base USB (DeviceProtocoleNornerenKistockUsbRf, qui ouvre son
    /// propre lien USB : celui de l'appelant est fermé d'abord). La fiche GLOBAL est celle du code produit ; les voies
    /// et leurs unités sont celles des valeurs immédiates.
    /// </summary>
    [Serializable()]
    public class DeviceNornerenKistockUsbRf : Slave
    {
        /// <summary>
        /// Created on the first access to Protocole and then reused for every identification and
        /// read on this object.
        /// </summary>
        [XmlIgnore]
        private DeviceProtocoleNornerenKistockUsbRf protocole = null;
        /// <summary>
        /// Set only by the one-argument constructor; IsMotorAcquiring reads the motor tasks through
        /// it.
        /// </summary>
        private Database database = null;

        public DeviceNornerenKistockUsbRf()
        {
        }

        public DeviceNornerenKistockUsbRf(Database Database)
            : base(Database.DataAccess)
        {
            database = Database;
        }

        public DeviceNornerenKistockUsbRf(Dialog Dialog, Database Database, AppSettingsSection Settings)
            : base(Dialog, Database.DataAccess, Settings)
        {
        }

        #region propriétés
        public string Label { get; set; } = "";
        public int SignalPower { get; set; }
        public int BatteryLevel { get; set; }
        public bool ShortRfFrames { get; set; }
        public byte[] AdresseIP { get; set; } = new byte[4];
        public int PortIP { get; set; }
        public byte[] MasqueIP { get; set; } = new byte[4];
        public byte[] PasserelleIP { get; set; } = new byte[4];

        [XmlIgnore]
        private DeviceProtocoleNornerenKistockUsbRf Protocole
        {
            get
            {
                // Runs on every access, not only the first, so every protocol call closes the
                // dialog link first, even when the protocol object already exists.
                if (Dialog != null) Dialog.Close();
                if (protocole == null) protocole = new DeviceProtocoleNornerenKistockUsbRf();
                return protocole;
            }
        }
        #endregion

        /// <summary>
        /// Vrai quand le moteur des enregistreurs RF (M1) est actif : l'acquisition tient alors la base USB
        /// </summary>
        public bool IsMotorAcquiring()
        {
            // The empty filter loads all motor tasks; the result is true when at least one has the
            // RF-logger motor code and an Active command, whatever the other tasks hold.
            return new MotorProcess(database).SqlSearchMoteurTask("").Exists(m => m.Code == Global.MOTEUR_ENREGISTEURRF && m.Commande == (int)MotorProcess.CommandeList.Active);
        }

        /// <summary>
        /// deviceinfo : numéro radio de l'enregistreur. Vrai s'il répond, que sa fiche existe et que ses valeurs
        /// immédiates sont lues.
        /// </summary>
        public override bool DeviceIdentification(object deviceinfo, ref object returnobject)
        {
            // Convert.ToByte throws for values outside 0..255 or for text that is not a number, so
            // only a byte-sized radio number reaches the protocol.
            byte numero = Convert.ToByte(deviceinfo);
            long numerolu = 0;
            string codeproduit = "", serie = "", versionsoft = "";
            int signal = 0, pile = 0;
            bool timeout = false;
            // Any result other than COMM_OK, a timeout included, returns false before any field of
            // this object is written.
            if (Protocole.IdentificationAppareil(Module_ProtocolesUSbRf.SupportsComm.USB_TO_RF, numero, true, ref numerolu, ref codeproduit, ref serie,
                ref versionsoft, ref signal, ref pile, ref timeout) != Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                return false;
            // Looks up the record by the product code just read; this also replaces the device
            // attributes with this code attribute followed by the record's columns.
            SqlLoadDeviceDetectInfos(new DeviceAttribute("codeappareil", codeproduit, eDeviceAttributeOrigin.DeviceInfo));
            // With no APPAREILS row for this code, the lookup leaves Code unchanged, so a device
            // not known to GLOBAL is rejected here.
            if (Code != codeproduit)
                return false;
            // The Number setter goes through Convert.ToInt32, so a radio number beyond the Int32
            // range throws here.
            Number = numerolu;
            serialnumber = serie;
            version = versionsoft;
            SignalPower = signal;
            BatteryLevel = pile;

            List<Module_ProtocolesUSbRf.ValeurCampagne> valeurs = new List<Module_ProtocolesUSbRf.ValeurCampagne>();
            List<Module_ProtocolesUSbRf.KStockAlarme> alarmes = new List<Module_ProtocolesUSbRf.KStockAlarme>();
            // This is a second radio exchange; it overwrites signal and pile, but only the values
            // from the identification were stored.
            if (Protocole.LectureValeursImmediates(Module_ProtocolesUSbRf.SupportsComm.USB_TO_RF, numero, ref valeurs, ref alarmes, ref signal, ref pile, true, false)
                != Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                return false;
            List<Channel> voies = new List<Channel>();
            foreach (Module_ProtocolesUSbRf.ValeurCampagne valeur in valeurs)
            {
                // Adds one enabled channel per returned value, named V plus its number and
                // carrying the logger's unit and decimal count; for example, channel 2 becomes V2.
                voies.Add(new Channel(valeur.channelnumber, "V" + valeur.channelnumber) { UnitNumber = valeur.unite, DigitNumber = valeur.virgule, Enabled = true });
            }
            // A separate DeviceConfig on the same file resolves the unit details and is closed
            // right after; channels is replaced only once every earlier step has passed.
            DeviceConfig dc = new DeviceConfig(dataaccess.Filelocation);
            channels = PF2013.LoadUnits(dc, voies);
            dc.DbClose();
            return true;
        }

        /// <summary>
        /// Valeurs immédiates des voies actives et état des alarmes de ces voies
        /// </summary>
        public bool ReadValues(DateTime dtCycle, Acquisition Acquisition, ref List<Mesure> mesurelist, ref List<Alarm> alarmlist)
        {
            List<Module_ProtocolesUSbRf.ValeurCampagne> valeurs = new List<Module_ProtocolesUSbRf.ValeurCampagne>();
            List<Module_ProtocolesUSbRf.KStockAlarme> alarmes = new List<Module_ProtocolesUSbRf.KStockAlarme>();
            int signal = 0, pile = 0;
            // The (byte) cast truncates, so the radio number set by identification has to stay
            // within 0..255.
            if (Protocole.LectureValeursImmediates(Module_ProtocolesUSbRf.SupportsComm.USB_TO_RF, (byte)number, ref valeurs, ref alarmes, ref signal, ref pile, true, false)
                != Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                return false;
            SignalPower = signal;
            BatteryLevel = pile;
            foreach (Module_ProtocolesUSbRf.ValeurCampagne valeur in valeurs)
            {
                Channel c = channels.FirstOrDefault(ch => ch.Number == valeur.channelnumber && ch.Enabled);
                // Values whose channel is missing or disabled are dropped, so disabling a channel
                // stops its measures but not its alarms.
                if (c == null) continue;
                Mesure m = new Mesure();
                m.Valeur = valeur.Val;
                m.ValeurOrigine = valeur.Val;
                m.DeviceCode = code;
                m.Date = valeur.dateMesure;
                m.Acquire = dtCycle;
                m.NumChannel = c.Number;
                m.NumSlave = number;
                m.Unite = c.Unite;
                m.UniteCode = c.UniteCode;
                m.UniteCodeGlobal = c.UniteCodeGlobal;
                m.Precision = valeur.virgule;
                // Sequence is the list length before the add, so the count continues after any
                // measures already in the caller's list for this cycle.
                m.Sequence = mesurelist.Count;
                m.AcquisitionId = Acquisition.Id;
                mesurelist.Add(m);
            }
            foreach (Module_ProtocolesUSbRf.KStockAlarme alarme in alarmes)
            {
                // Every alarm entry gives one Alarm, in state Alarm when Active and Normal
                // otherwise, whether or not its channel is enabled.
                Alarm a = new Alarm(Alarm.eAlarmMode.Aucun, Alarm.eTypeAlarm.Voyant,
                    alarme.etat == Module_ProtocolesUSbRf.EtatAlarme.Active ? Alarm.eAlarmState.Alarm : Alarm.eAlarmState.Normal,
                    number, alarme.channelnumber, alarme.dateAlarme, AlarmConfig.eAlarmConfigType.RadioFrequence, 0);
                // The file name is the radio number, ".AL", then the channel; for example, logger
                // 12, channel 3 gives "12.AL3".
                a.NomFic = Number.ToString() + ".AL" + alarme.channelnumber;
                alarmlist.Add(a);
            }
            return true;
        }
    }
}
