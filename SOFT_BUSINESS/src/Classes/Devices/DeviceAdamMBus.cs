using System;
using System.Collections.Generic;
using System.Configuration;
using SOFT_DIALOG;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Module ADAM en Modbus RTU : le registre du nom du module donne son modèle (0x4017 : ADAM_4017), dont la fiche
    /// GLOBAL donne les voies et relais.
    /// </summary>
    [Serializable()]
    public class DeviceAdamMBus : Slave
    {
        public const int ADR_NOMMODULE = 210;
        public const string cstprotocolkey = "P0";

        public DeviceAdamMBus()
        {
        }

        public DeviceAdamMBus(Dialog Dialog, Database Database, AppSettingsSection Settings)
            : base(Dialog, Database.DataAccess, Settings)
        {
        }

        /// <summary>
        /// deviceinfo : numéro d'esclave. Vrai si le module répond et que sa fiche existe.
        /// </summary>
        public override bool DeviceIdentification(object deviceinfo, ref object returnobject)
        {
            Dialog.DialogReadInStruct ri = new Dialog.DialogReadInStruct();
            ri.mode = Dialog.eDialogMode.MBus_Read_HoldingRegistersBytes;
            ri.numslave = Convert.ToInt32(deviceinfo);
            ri.adresse = ADR_NOMMODULE;
            ri.length = 1;
            ri.withclose = ReadWithClose;
            Dialog.DialogOutStruct retour = Dialog.Read(ri);
            if (!(bool)retour.retObject || retour.bytes.Length < 5)
                return false;
            string codeappareil = "ADAM_" + (retour.bytes[3] * 256 + retour.bytes[4]).ToString("X4");
            SqlLoadDeviceDetectInfos(new DeviceAttribute("codeappareil", codeappareil, eDeviceAttributeOrigin.DeviceInfo));
            if (Code != codeappareil)
                return false;
            Number = ri.numslave;
            AddChannels();
            return true;
        }

        /// <summary>
        /// Options du modèle (base GLOBAL)
        /// </summary>
        public List<DeviceOption> GetDeviceOptions(string cheminBDD)
        {
            DeviceConfig dc = new DeviceConfig(cheminBDD);
            List<DeviceOption> options = dc.GetDeviceOptions(Code, cstprotocolkey);
            dc.DbClose();
            return options;
        }
    }
}
