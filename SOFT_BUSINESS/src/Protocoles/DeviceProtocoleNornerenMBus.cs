/*
 * Reads and writes Modbus holding registers on NORNEREN fixed stations through a Dialog, taking
 * each register address from the device option whose code matches, or else from a default
 * constant. IdentificationAppareil always reads the 2013 device code first. Without Device2013, a
 * code whose top three bits equal 2 only marks the device as PF2013 and returns; otherwise the
 * 200/300 identification block is decoded. With Device2013, the code, the options and the version
 * are decoded through PF2013 helpers. Every read passes through Lire and every write through
 * Ecrire, both of which copy ReadCapteurWithClose into the request, and Dispose disposes whichever
 * dialog is held at that moment.
 */
namespace SOFT_BUSINESS.Protocoles
{
    using SOFT_DIALOG;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SOFT_BUSINESS.Classes.Devices;

    /// <summary>
    /// Postes fixes NORNEREN (200/300 et PF2013) en Modbus RTU sur liaison série. Les adresses des registres
    /// viennent des options de l'appareil (base GLOBAL), sinon des adresses par défaut ci-dessous.
    /// 200/300 : identification sur 4 registres (gamme, domaine, options, version x 100), format des voies
    /// (valeur et format 32 bits par voie, mot faible en premier). PF2013 : comme en TCP (code, options, version).
    /// </summary>
    public class DeviceProtocoleNornerenMBus : IDisposable
    {
        #region Propriétés
        /// <summary>
        /// Default register addresses, used by Adresse only when deviceOptionList has no option
        /// with the matching code.
        /// </summary>
        public const int ADR_IDENTIFICATION200300 = 0;
        public const int ADR_FORMATVOIES200300 = 220;
        public const int ADR_DEVICECODE2013 = 1020;
        public const int ADR_OPTIONS2013 = 1700;
        public const int ADR_VERSION2013 = 1010;
        public const int ADR_MODBUS2013 = 7000;

        /// <summary>
        /// Shared by every read and write. It is set by the constructor or by SetDialog, and Lire
        /// and Ecrire call it without a null check.
        /// </summary>
        private Dialog dialog = null;
        /// <summary>
        /// Copied into the withclose field of every read and write request built by Lire and
        /// Ecrire.
        /// </summary>
        public bool ReadCapteurWithClose { get; set; } = false;
        /// <summary>
        /// Chooses the branch taken in IdentificationAppareil and IdentificationChannels: the
        /// PF2013 decoding when true, the 200/300 frames when false.
        /// </summary>
        public bool Device2013 { get; set; } = false;
        /// <summary>
        /// Prefix of the option code for the identification address, so the default looks up
        /// NORNEREN_200_300_IDENTIFICATION. IdentificationChannels uses its own fixed code.
        /// </summary>
        public string genericdevicekey = "NORNEREN_200_300";
        #endregion

        #region Constructeurs
        public DeviceProtocoleNornerenMBus(Dialog Dialog)
        {
            this.dialog = Dialog;
        }

        /// <summary>
        /// Replaces the held dialog without disposing the previous one; Dispose then acts only on
        /// the new one.
        /// </summary>
        public void SetDialog(Dialog Dialog)
        {
            this.dialog = Dialog;
        }
        #endregion

        #region Methodes publiques
        /// <summary>
        /// Sans Device2013 : un appareil dont le code 2013 (version de format 2) répond est signalé isPf2013 ; sinon
        /// identification 200/300. Avec Device2013 : code, options et version du PF2013 (la gamme reprend sa classe).
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm IdentificationAppareil(object deviceinfo, List<DeviceOption> deviceOptionList, ref bool Afficheur, ref bool Only220V,
            ref bool Modbus, ref bool Sqr, ref bool Relais, ref bool DixiemePa, ref string Version, ref int Domaine, ref eGamme Gamme, ref string Description,
            ref bool IsPf2013, ref eGammePf2013 GammePf2013, ref string Code)
        {
            // deviceinfo carries the Modbus slave number; Convert.ToInt32 throws if it is not
            // numeric.
            int numslave = Convert.ToInt32(deviceinfo);
            byte[] bytes = new byte[0];
            int code = 0;
            // Two registers give four data bytes. This read is done for every device, because its
            // result decides both PF2013 detection and the PF2013 decoding.
            Module_ProtocolesNornerenMBus.ResultatComm ret = ReadCapteur(Adresse(deviceOptionList, "NORNEREN_PF2013_DEVICECODE", ADR_DEVICECODE2013), numslave, 2, 0, ref bytes);
            if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                code = SOFT_UTILS.ConvUtils.CalculIntegerFromBytes(PF2013.Invert4BytesArray(bytes));
            if (!Device2013)
            {
                // The top three bits are the format version. For example, 0x40000000 >> 29 = 2, so
                // the device counts as PF2013, while a failed read (code 0) gives false.
                IsPf2013 = ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK && ((code >> 29) & 7) == 2;
                // Returns COMM_OK with only IsPf2013 set. All other ref outputs keep the caller's
                // values.
                if (IsPf2013)
                    return ret;
                // The same bytes variable is reused. Four registers give eight bytes, read as four
                // 16-bit values: range, domain, option bits and version.
                ret = ReadCapteur(Adresse(deviceOptionList, genericdevicekey + "_IDENTIFICATION", ADR_IDENTIFICATION200300), numslave, 4, 0, ref bytes);
                if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                {
                    Gamme = (eGamme)SOFT_UTILS.ConvUtils.CalculShortDeTrame(bytes, 0);
                    Domaine = SOFT_UTILS.ConvUtils.CalculShortDeTrame(bytes, 2);
                    int options = SOFT_UTILS.ConvUtils.CalculShortDeTrame(bytes, 4);
                    // One bit per option, from bit 0 (display) to bit 5 (tenth of a pascal).
                    Afficheur = (options & 1) != 0;
                    Only220V = (options & 2) != 0;
                    Modbus = (options & 4) != 0;
                    Sqr = (options & 8) != 0;
                    Relais = (options & 16) != 0;
                    DixiemePa = (options & 32) != 0;
                    // The raw version is in hundredths, so 215 becomes 2.15 and then "2.15". The
                    // invariant culture keeps a dot as the separator.
                    Version = (SOFT_UTILS.ConvUtils.CalculShortDeTrame(bytes, 6) / 100f).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                }
                // When the read fails, the ref outputs are left untouched and the failure code is
                // returned.
                return ret;
            }

            // In PF2013 mode, a failed code read ends the identification before any decoding.
            if (ret != Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                return ret;
            PF2013.GetCode(code, ref Code, ref Domaine, ref Afficheur, ref GammePf2013);
            // Gamme takes the numeric value of GammePf2013.
            Gamme = (eGamme)GammePf2013;
            ret = ReadCapteur(Adresse(deviceOptionList, "NORNEREN_PF2013_OPTIONS", ADR_OPTIONS2013), numslave, 2, 0, ref bytes);
            if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
            {
                // Decoded by PF2013.GetOptions but not passed back to the caller.
                bool psychro = false, sorties = false;
                PF2013.GetOptions(SOFT_UTILS.ConvUtils.CalculIntegerFromBytes(PF2013.Invert4BytesArray(bytes)), ref Sqr, ref psychro, ref DixiemePa, ref Modbus, ref sorties, ref Relais);
                // The version is read only when the options read succeeded, so ret keeps the first
                // failure.
                ret = ReadCapteur(Adresse(deviceOptionList, "NORNEREN_PF2013_VERSION", ADR_VERSION2013), numslave, 2, 0, ref bytes);
            }
            if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
            {
                // The display format of the version comes from the Format field of the
                // NORNEREN_PF2013_VERSION option, with ¤ and ? replaced by apostrophes.
                DeviceOption versionoption = deviceOptionList.FirstOrDefault(option => option.Code.ToUpper() == "NORNEREN_PF2013_VERSION");
                string format = (versionoption.Format ?? "").Replace("¤", "'").Replace("?", "'");
                // The version register pair holds a 32-bit float, reordered the same way as the
                // code.
                PF2013.GetVersion(SOFT_UTILS.ConvUtils.CalculSingleFromBytes(PF2013.Invert4BytesArray(bytes)), format, ref Version);
            }
            return ret;
        }

        /// <summary>
        /// PF2013 : List&lt;Channel&gt; du bloc des voies ; 200/300 : trame du format des voies (3 x 4 registres)
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm IdentificationChannels(object deviceinfo, List<DeviceOption> deviceOptionList, ref object outdeviceinfo)
        {
            int numslave = Convert.ToInt32(deviceinfo);
            Module_ProtocolesNornerenMBus.ResultatComm ret;
            if (Device2013)
            {
                byte[] bytes = new byte[0];
                // Passes this object, so the helper reads through this instance and its dialog.
                ret = PF2013.ReadCapteurModBusBytes(this, (byte)numslave, Adresse(deviceOptionList, "NORNEREN_PF2013_MODBUS", ADR_MODBUS2013), ref bytes);
                if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                {
                    List<Channel> channels = null;
                    PF2013.GetChannelsConfig(bytes, ref channels);
                    // outdeviceinfo is replaced only on success.
                    outdeviceinfo = channels;
                }
                return ret;
            }
            string trame = "";
            // Twelve registers, three voies of four registers each, returned as the whole received
            // frame. outdeviceinfo is set even on failure, when it gets the empty string.
            ret = ReadCapteur(Adresse(deviceOptionList, "NORNEREN_200_300_FORMATVOIES", ADR_FORMATVOIES200300), numslave, 12, 0, ref trame);
            outdeviceinfo = trame;
            return ret;
        }

        /// <summary>
        /// Entier 32 bits de la trame (voir Dialog.MBus_MultipleReadDatas)
        /// </summary>
        public float MultipleReadDatas(string datas, int indice, int multiple)
        {
            // Delegates to the static Dialog helper; this instance's dialog is not used.
            return Dialog.MBus_MultipleReadDatas(datas, indice, multiple);
        }

        /// <summary>
        /// Entier 32 bits (2 registres, mot faible en premier)
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm ReadCapteur(int adresseRegistre, long numeroEsclave, ref int val)
        {
            // Reads two registers in plain holding-register mode; the combined value comes back in
            // retour.value.
            Dialog.DialogOutStruct retour = Lire(Dialog.eDialogMode.MBus_Read_HoldingRegisters, adresseRegistre, numeroEsclave, 2, 0);
            // Any result other than true is reported as no response. val is changed only on
            // success.
            if (!(bool)retour.retObject)
                return Module_ProtocolesNornerenMBus.ResultatComm.COMM_NO_RESPONSE;
            val = retour.value;
            return Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
        }

        /// <summary>
        /// Trame reçue entière (esclave, fonction, nombre d'octets, données, CRC), en caractères
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm ReadCapteur(int adresseRegistre, long numeroEsclave, int nbRegistresALire, int divisor, ref string trame)
        {
            Dialog.DialogOutStruct retour = Lire(Dialog.eDialogMode.MBus_Read_HoldingRegistersTrame, adresseRegistre, numeroEsclave, nbRegistresALire, divisor);
            if (!(bool)retour.retObject)
                return Module_ProtocolesNornerenMBus.ResultatComm.COMM_NO_RESPONSE;
            trame = retour.trame;
            return Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
        }

        /// <summary>
        /// Octets de données des registres lus
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm ReadCapteur(int adresseRegistre, long numeroEsclave, int nbRegistresALire, int divisor, ref byte[] bytes)
        {
            Dialog.DialogOutStruct retour = Lire(Dialog.eDialogMode.MBus_Read_HoldingRegistersBytes, adresseRegistre, numeroEsclave, nbRegistresALire, divisor);
            if (!(bool)retour.retObject)
                return Module_ProtocolesNornerenMBus.ResultatComm.COMM_NO_RESPONSE;
            // A reply is slave, function, byte count, data and a two-byte CRC, so it needs at
            // least 5 plus the byte count. The count must be 2 per register: reading 2 registers
            // needs bytes[2] = 4 and at least 9 bytes, with the data at indices 3 to 6.
            if (retour.bytes.Length < 5 || retour.bytes[2] != nbRegistresALire * 2 || retour.bytes.Length < 5 + retour.bytes[2])
                return Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_LG;
            // bytes is replaced only after the length checks pass; it keeps only the data, without
            // the header or CRC.
            bytes = new byte[retour.bytes[2]];
            Array.Copy(retour.bytes, 3, bytes, 0, bytes.Length);
            return Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
        }

        /// <summary>
        /// Valeurs de l'afficheur ATE/ATT 300 (registres)
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm WriteCapteur_NumericAttAteValues(int numeroEsclave, int adresseRegistre, byte[] bytes)
        {
            // Same path as WriteCapteur_NumericCA310Values; bytes holds the register data, two
            // bytes per register.
            return Ecrire(numeroEsclave, adresseRegistre, bytes);
        }

        /// <summary>
        /// Valeurs de l'afficheur CA310 (registres)
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm WriteCapteur_NumericCA310Values(int numeroEsclave, int adresseRegistre, byte[] bytes)
        {
            return Ecrire(numeroEsclave, adresseRegistre, bytes);
        }

        public void Dispose()
        {
            // Disposes the dialog currently held, whether it came from the constructor or from
            // SetDialog.
            if (dialog != null)
            {
                dialog.Dispose();
            }
        }
        #endregion

        #region Methodes privées
        /// <summary>
        /// Option codes are upper-cased before comparing while code is not, so callers pass code in
        /// upper case. The AdresseValue of the first match wins.
        /// </summary>
        private static int Adresse(List<DeviceOption> deviceOptionList, string code, int defaut)
        {
            IEnumerable<DeviceOption> options = deviceOptionList.Where(option => option.Code.ToUpper() == code);
            return options.Count() > 0 ? Convert.ToInt32(options.FirstOrDefault().AdresseValue) : defaut;
        }

        /// <summary>
        /// Fills in a read request. The mode decides whether the result comes back as a value, a
        /// frame string or raw bytes.
        /// </summary>
        private Dialog.DialogOutStruct Lire(Dialog.eDialogMode mode, int adresseRegistre, long numeroEsclave, int nbRegistresALire, int divisor)
        {
            Dialog.DialogReadInStruct ri = new Dialog.DialogReadInStruct();
            ri.mode = mode;
            ri.numslave = numeroEsclave;
            ri.adresse = adresseRegistre;
            ri.length = nbRegistresALire;
            ri.divisor = divisor;
            ri.withclose = ReadCapteurWithClose;
            return dialog.Read(ri);
        }

        private Module_ProtocolesNornerenMBus.ResultatComm Ecrire(int numeroEsclave, int adresseRegistre, byte[] bytes)
        {
            Dialog.DialogWriteInStruct wi = new Dialog.DialogWriteInStruct();
            wi.mode = Dialog.eDialogMode.MBus_Write_Registers;
            wi.numslave = numeroEsclave;
            wi.adresse = adresseRegistre;
            // Two bytes per register, with integer division: 6 bytes give 3 registers.
            wi.nbvalues = bytes.Length / 2;
            wi.bytes = bytes;
            // A fixed 1500 ms timeout for writes; reads do not set one here.
            wi.timeout = 1500;
            wi.withclose = ReadCapteurWithClose;
            // Maps the dialog's bool result to COMM_OK or COMM_ERR_WRITE.
            return (bool)dialog.Write(wi).retObject ? Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK : Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_WRITE;
        }
        #endregion
    }
}
