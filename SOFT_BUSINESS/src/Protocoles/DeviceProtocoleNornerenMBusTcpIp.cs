/*
 * Talks Modbus TCP to a PF2013 device through a Dialog that must be supplied, by constructor or
 * SetDialog, before any read or write. ReadCapteur builds a read-registers frame, sends it,
 * fetches the reply through LireReponse, checks its function byte with CheckTrame and returns the
 * data bytes; the U8, U32 and Single readers decode them. IdentificationAppareil chains such
 * reads, first learning the slave number at the presence register of slave 0, with each register
 * address overridable by a matching DeviceOption. A separate broadcast path checks and decodes
 * identification frames that carry their own length and an additive checksum.
 */
namespace SOFT_BUSINESS.Protocoles
{
    using SOFT_DIALOG;
    using SOFT_UTILS;
    using System;
    using System.Collections.Generic;
    using SOFT_BUSINESS.Classes.Devices;
    using System.Linq;

    public class DeviceProtocoleNornerenMBusTcpIp:IDisposable
    {
        #region Propriétés
        /// <summary>
        /// Register polled at slave 0 to learn the slave number. Defaults to 1500;
        /// IdentificationAppareil overwrites it from a NORNEREN_PF2013_PRESENCE option, and the new
        /// value stays for later calls on this instance.
        /// </summary>
        private int ADR_PRESENCE = 1500;
        private Dialog dialog = null;
        /// <summary>
        /// Forwarded as withclose with every reply read; ReadCapteur also closes the dialog when an
        /// exception leaves it while this is true.
        /// </summary>
        public bool ReadCapteurWithClose { get; set; } = false;
        public const string genericdevicekey = "NORNEREN_PF2013";
        /// <summary>
        /// Disposes the dialog this instance was given, whether through the constructor or
        /// SetDialog, so the caller should stop using that dialog afterwards. The field is not
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            if (dialog != null)
            {
                dialog.Dispose();
            }
        }

        #region Commandes
        /// <summary>
        /// Standard Modbus function codes: 0x03 reads holding registers, 0x10 writes several
        /// registers. CheckTrame compares them with byte 7 of a reply; a Modbus exception reply
        /// sets the high bit of that byte and so never matches.
        /// </summary>
        public enum Commandes : byte
        {
            Lecture_Registres = 0x03,
            Ecriture_Registres = 0x10,
        }
        #endregion



        #endregion

        #region Accesseurs dialogue
        /// <summary>
        /// Replaces the dialog without disposing the one held before.
        /// </summary>
        public void SetDialog(Dialog Dialog)
        {
            this.dialog = Dialog;
        }
        #endregion

        #region Constructeurs
        public DeviceProtocoleNornerenMBusTcpIp(Dialog Dialog)
        {
            this.dialog = Dialog;
        }

        /// <summary>
        /// Leaves the dialog null; SetDialog must be called before any read or write, because
        /// ReadCapteur and WriteCapteur_NumericCA310Values use it directly.
        /// </summary>
        public DeviceProtocoleNornerenMBusTcpIp()
        {
        }
        #endregion

        #region Methodes publiques
        /// <summary>
        /// Returns COMM_OK only when the version register reads a positive value. A failed presence
        /// read returns COMM_ERR_UNKNOWN with numslave at 0; failed or zero code and option reads
        /// are skipped, leaving those ref outputs as passed in.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm IdentificationAppareil(object deviceinfo, List<DeviceOption> deviceOptionList, ref int numslave, 
            ref bool Afficheur, ref bool Only220V, ref bool Modbus, ref bool Sqr, ref bool Relais, ref bool Psychro, ref bool AjoutSortiesAnalogic, ref bool DixiemePa,
            ref string Version, ref int Domaine, ref eGammePf2013 Gamme, ref string Code)
        {
            Module_ProtocolesNornerenMBus.ResultatComm ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                // Option codes match case-insensitively by upper-casing; the first match wins and
                // its AdresseValue goes through Convert.ToInt32, so non-numeric text throws out of
                // this method.
                var presence_options = deviceOptionList.Where(option => option.Code.ToUpper() == "NORNEREN_PF2013_PRESENCE");
                if(presence_options.Count() > 0)
                {
                    ADR_PRESENCE = Convert.ToInt32(presence_options.FirstOrDefault().AdresseValue);
                }
                int Value = 0;
                numslave = 0;
                // The presence register of slave 0 holds the real slave number: a value of 5 makes
                // every later read go to slave 5. The byte casts keep only the low 8 bits.
                var ret0 = ReadCapteurU8((byte)numslave, ADR_PRESENCE, ref Value);
                if (ret0 == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                {
                    numslave = Value;
                    int ADR_DEVICECODE = DeviceProtocoleNornerenMBus.ADR_DEVICECODE2013;
                    var code_options = deviceOptionList.Where(option => option.Code.ToUpper() == "NORNEREN_PF2013_DEVICECODE");
                    if (code_options.Count() > 0)
                    {
                        ADR_DEVICECODE = Convert.ToInt32(code_options.FirstOrDefault().AdresseValue);
                    }
                    Value = 0x00;
                    var ret1 = ReadCapteurU32((byte)numslave, ADR_DEVICECODE, ref Value);
                    if (Value > 0 && ret1 == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                    {
                        PF2013.GetCode(Value, ref Code, ref Domaine, ref Afficheur, ref Gamme);
                    }

                    int ADR_OPTIONS = DeviceProtocoleNornerenMBus.ADR_OPTIONS2013;
                    var option_options = deviceOptionList.Where(option => option.Code.ToUpper() == "NORNEREN_PF2013_OPTIONS");
                    if (option_options.Count() > 0)
                    {
                        ADR_OPTIONS = Convert.ToInt32(option_options.FirstOrDefault().AdresseValue);
                    }
                    Value = 0;
                    var ret2 = ReadCapteurU32((byte)numslave, ADR_OPTIONS, ref Value);
                    if (Value > 0 && ret2 == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                    {
                        PF2013.GetOptions(Value, ref Sqr, ref Psychro, ref DixiemePa, ref Modbus, ref AjoutSortiesAnalogic, ref Relais);
                    }

                    int ADR_VERSION = DeviceProtocoleNornerenMBus.ADR_VERSION2013;
                    var version_options = deviceOptionList.Where(option => option.Code.ToUpper() == "NORNEREN_PF2013_VERSION");
                    if (version_options.Count() > 0)
                    {
                        ADR_VERSION = Convert.ToInt32(version_options.FirstOrDefault().AdresseValue);
                    }
                    float VersionNorneren = 0;
                    var ret3 = ReadCapteurSingle((byte)numslave, ADR_VERSION, ref VersionNorneren);
                    if (VersionNorneren > 0 && ret3 == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                    {
                        // The version option's Format has both ¤ and ? turned into apostrophes
                        // before PF2013.GetVersion formats the float with it.
                        string VersionNornerenFormat = (version_options.FirstOrDefault().Format ?? "").Replace("¤", "'");
                        VersionNornerenFormat = VersionNornerenFormat.Replace("?", "'");
                        PF2013.GetVersion(VersionNorneren, VersionNornerenFormat, ref Version);
                        // Only this branch sets the result to COMM_OK, so a device whose version
                        // cannot be read counts as unidentified even if code and options were
                        // decoded.
                        ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
                    }
                }
            }
            catch(Exception exc)
            {
                throw exc;
            }
            return ret;
        }

       

        /// <summary>
        /// Reads the channel configuration block through PF2013.ReadCapteurModBusBytes, which
        /// receives this instance to do its reads, at ADR_MODBUS2013 unless a
        /// NORNEREN_PF2013_MODBUS option overrides it. outdeviceinfo stays an empty string unless
        /// that read succeeds with bytes.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm IdentificationChannels(object deviceinfo, List<DeviceOption> deviceOptionList, ref object outdeviceinfo)
        {
            Module_ProtocolesNornerenMBus.ResultatComm ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            outdeviceinfo = "";
            try
            {
                // Unboxing requires deviceinfo to hold a boxed int slave number; any other type
                // throws InvalidCastException here.
                int numslave =(int)deviceinfo;
                if (deviceinfo != null)
                {
                    int modbusadress = DeviceProtocoleNornerenMBus.ADR_MODBUS2013;
                    var modbus_options = deviceOptionList.Where(option => option.Code.ToUpper() == "NORNEREN_PF2013_MODBUS");
                    if (modbus_options.Count() > 0)
                    {
                        modbusadress = Convert.ToInt32(modbus_options.FirstOrDefault().AdresseValue);
                    }
                    byte[] buffer = new byte[0];
                    var ok = PF2013.ReadCapteurModBusBytes(this, (byte)numslave, modbusadress, ref buffer);
                    if (buffer.Length > 0 && ok == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                    {
                        List<Channel> channels = deviceinfo as List<Channel>; 
                        PF2013.GetChannelsConfig(buffer, ref channels);
                        outdeviceinfo = channels;
                        ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
                    }
                }
            }
            catch
            {
                throw;
            }
            return ret;
        }

        /// <summary>
        /// Returns the raw data bytes of nbRegistresALire registers, two per register. Write
        /// failure gives COMM_ERR_WRITE, reply failure COMM_ERR_READ, and a reply with the wrong
        /// function byte leaves COMM_ERR_UNKNOWN with bytes unchanged.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm ReadCapteur(byte numeroEsclave, int adresseRegistre, int nbRegistresALire, ref byte[] bytes)
        {
            bool execPanel = false;
            Module_ProtocolesNornerenMBus.ResultatComm ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                // Modbus TCP frame: transaction id 0x0002, protocol id 0, length 6 for the six
                // bytes that follow, then slave, function 0x03, start address and register count,
                // each big-endian. Address 1500 gives 1500/256 = 5 and 1500%256 = 220, so bytes
                // 0x05, 0xDC.
                byte[] TrameLectureCapteur = new byte[]
			        {
				        0,2,0,0,0,6,
				        numeroEsclave,
				        0x03,
				        (byte)(adresseRegistre/256),
				        (byte)(adresseRegistre%256),
				        (byte)(nbRegistresALire/256),
				        (byte)(nbRegistresALire%256)
                    };
                Dialog.DialogWriteInStruct wi;
                wi = new Dialog.DialogWriteInStruct();
                wi.mode = Dialog.eDialogMode.WRITE_TCPIP;
                wi.numslave = 0;
                wi.adresse = adresseRegistre;
                wi.timeout = 1500;
                wi.bytes = TrameLectureCapteur;
                // Write must return a boxed bool in retObject; the cast throws otherwise.
                if ((bool)dialog.Write(wi).retObject)
                {
                    Dialog.DialogOutStruct out2 = LireReponse(numeroEsclave, adresseRegistre);
                    if ((bool)out2.retObject)
                    {
                        Module_ProtocolesNornerenMBus.ResultatComm check = CheckTrame(out2.bytes, Commandes.Lecture_Registres);
                        if (check == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                        {
                            // Reply layout: 7-byte header, function at 7, byte count at 8, data
                            // from 9. Reading 2 registers gives a count of 4 and copies bytes 9 to
                            // 12. The copy trusts byte 8, so a reply shorter than that count makes
                            // Array.Copy throw.
                            bytes = new byte[out2.bytes[8]];
                            Array.Copy(out2.bytes, 9, bytes, 0, bytes.Length);
                            ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
                        }
                    }
                    else
                        ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_READ;
                }
                else
                    ret = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_WRITE;
            }
            catch (Exception)
            {
                // Marks that an exception escaped so the finally block may close the connection;
                // normal returns leave the dialog open here.
                execPanel = true;
                throw;
            }
            finally
            {
                if (dialog != null && execPanel != false)
                {
                    if (ReadCapteurWithClose)
                    {
                        dialog.Close();
                    }
                }
            }
            return ret;
        }

        // Réponse de l'appareil à la trame qui vient de partir (lecture ou écriture de registres)
        private Dialog.DialogOutStruct LireReponse(byte numeroEsclave, int adresseRegistre)
        {
            Dialog.DialogReadInStruct ri = new Dialog.DialogReadInStruct();
            ri.mode = Dialog.eDialogMode.READ_TCPIP;
            ri.adresse = adresseRegistre;
            ri.numslave = numeroEsclave;
            ri.withclose = ReadCapteurWithClose;
            return dialog.Read(ri);
        }

        /// <summary>
        /// Reads one 16-bit register and passes all its bytes to CalculBytesToInt; Val is left
        /// untouched unless the read succeeds.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm ReadCapteurU8(byte numeroEsclave, int adresseRegistre, ref int Val)
        {
            byte[] bytes = new byte[0];
            var ret = ReadCapteur(numeroEsclave, adresseRegistre, 1, ref bytes);
            if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
            {
                Val = bytes.CalculBytesToInt(0, bytes.Length);
            }
            return ret;
        }

        /// <summary>
        /// Reads two registers (4 bytes), reorders them with PF2013.Invert4BytesArray and decodes
        /// an integer; Val is untouched on failure.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm ReadCapteurU32(byte numeroEsclave, int adresseRegistre, ref int Val)
        {
            byte[] bytes = new byte[0];
            var ret = ReadCapteur(numeroEsclave, adresseRegistre, 2, ref bytes);
            if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
            {
                byte[] bytes2 = PF2013.Invert4BytesArray(bytes);
                Val = bytes2.CalculIntegerFromBytes();
            }
            return ret;
        }

        /// <summary>
        /// Same 4-byte read and reordering as ReadCapteurU32, decoded as a float instead.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm ReadCapteurSingle(byte numeroEsclave, int adresseRegistre, ref float Val)
        {
            byte[] bytes = new byte[0];
            var ret = ReadCapteur(numeroEsclave, adresseRegistre, 2, ref bytes);
            if (ret == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
            {
                byte[] bytes2 = PF2013.Invert4BytesArray(bytes);
                Val = bytes2.CalculSingleFromBytes();
            }
            return ret;
        }

        /// <summary>
        /// Writes bytes to consecutive registers from adresseRegistre with Modbus function 0x10 and
        /// waits for the device's answer; any failure, including a reply with another function
        /// byte, returns COMM_ERR_UNKNOWN.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm WriteCapteur_NumericCA310Values(byte numeroEsclave, int adresseRegistre, byte[] bytes)
        {
            Module_ProtocolesNornerenMBus.ResultatComm retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            byte[] TrameLectureCapteur = new byte[6 + 3 + bytes.Length];
            // bytes must hold whole 16-bit registers; nbDatas is the register count, so 4 bytes
            // give 2 registers.
            int nbDatas = bytes.Length / 2;
            // Frame size is 13 + n: 7-byte header, function, 2-byte address, 2-byte register count
            // and 1 byte count before the data. For 4 data bytes that is 17 bytes.
            TrameLectureCapteur = new byte[6 + 6 + 1 + bytes.Length];
            TrameLectureCapteur[0] = 0;
            TrameLectureCapteur[1] = 2;
            TrameLectureCapteur[2] = 0;
            TrameLectureCapteur[3] = 0;
            TrameLectureCapteur[4] = 0;
            // The header length counts everything after it: slave, function, address, count and
            // byte count make 7, plus the data, so 4 data bytes give 11.
            TrameLectureCapteur[5] = (byte)(bytes.Length + 7);
            TrameLectureCapteur[6] = numeroEsclave;
            TrameLectureCapteur[7] = 0x10;
            TrameLectureCapteur[8] = (byte)(adresseRegistre / 256);
            TrameLectureCapteur[9] = (byte)(adresseRegistre % 256);
            TrameLectureCapteur[10] = (byte)(nbDatas / 256);
            TrameLectureCapteur[11] = (byte)(nbDatas % 256);
            TrameLectureCapteur[12] = (byte)(nbDatas * 2);

            for (int i = 0; i <= bytes.Length - 1; i++)
            {
                TrameLectureCapteur[13 + i] = bytes[i];
            }
            Dialog.DialogWriteInStruct wi;
            wi = new Dialog.DialogWriteInStruct();
            wi.mode = Dialog.eDialogMode.WRITE_TCPIP;
            wi.numslave = numeroEsclave;
            wi.adresse = adresseRegistre;
            wi.timeout = 1500;
            wi.bytes = TrameLectureCapteur;
            Dialog.DialogOutStruct ret = dialog.Write(wi);
            if (ret.retObject != null && Convert.ToBoolean(ret.retObject))
            {
                // The device answers the write: its reply is read here, not by the next read.
                Dialog.DialogOutStruct out2 = LireReponse(numeroEsclave, adresseRegistre);
                if ((bool)out2.retObject && CheckTrame(out2.bytes, Commandes.Ecriture_Registres) == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
                    retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
            }
            return retour;
        }

        /// <summary>
        /// Builds a 7-byte identification frame: bytes 0 and 1 hold the total length big-endian (0,
        /// 7) and the last two hold the checksum. The sum of bytes 0 to 4 is 0+7+64+192+0 = 263, so
        /// the checksum bytes become 1 and 7.
        /// </summary>
        public byte[] TrameLectureIdentification()
        {
            byte[] TrameLectureEeprom = new byte[]{
			0, 7, 64, 192, 0,
			      0, 0x00
		      };
            TrameLectureEeprom[0] = (byte)(TrameLectureEeprom.Length / 256);
            TrameLectureEeprom[1] = (byte)(TrameLectureEeprom.Length % 256);
            CalculCKSUM(ref TrameLectureEeprom);
            return TrameLectureEeprom;
        }

        /// <summary>
        /// Checks only the length and the function byte; slave number, byte count and content are
        /// not compared.
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm CheckTrame(byte[] trame, Commandes commande)
        {
            Module_ProtocolesNornerenMBus.ResultatComm retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            int longeurMini = 6;
            // The function byte follows the 7-byte Modbus TCP header. The minimum of 6 does not
            // reach it, so a 6- or 7-byte frame raises an index exception that the catch turns
            // into COMM_ERR_UNKNOWN.
            byte indexCommande = 7;
            try
            {
                if (trame.Length >= longeurMini)
                {
                    if (trame[indexCommande] == (byte)commande)
                    {
                        retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
                    }
                    else
                    {
                        retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
                    }
                }
                else
                {
                    retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_LG;
                }

            }
            catch (Exception)
            {
                retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            }

            return retour;
        }

        #region Broadcast

        /// <summary>
        /// Trame de l'identification d'un appareil NORNEREN P 2013
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm DecodeLectureIdentificationByBroadcast(byte[] trame, ref InfosIdentificationByBroadcast infosIdentification)
        {
            // infosIdentification is replaced by a new instance even when the check fails, so the
            // caller then gets zeroed fields rather than its previous values.
            Module_ProtocolesNornerenMBus.DeviceErrors DeviceError = Module_ProtocolesNornerenMBus.DeviceErrors.Init;
            Module_ProtocolesNornerenMBus.ResultatComm retour = CheckTrameIdentificationByBroadcast(trame, ref DeviceError);
            infosIdentification = new InfosIdentificationByBroadcast();
            if (retour == Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK)
            {
                // The product code is read from offset 5; infosSoft, numeroSerie and
                // adresseDistante stay empty here.
                infosIdentification.codeProduit = trame.CalculEntierDeTrame(5);
                // The version is the float at 17 and the build the 16-bit field at 21, before the
                // length of the software text at 23.
                infosIdentification.versionSoft = ConvUtils.CalculFloatDeTrame(trame, 17);
                infosIdentification.build = trame.CalculShortDeTrame(21);
            }

            return retour;
        }
        /// <summary>
        /// Check des trames d'identification d'un NORNEREN P 2013
        /// </summary>
        public Module_ProtocolesNornerenMBus.ResultatComm CheckTrameIdentificationByBroadcast(byte[] trame, ref Module_ProtocolesNornerenMBus.DeviceErrors DeviceError)
        {
            // Checks in order: at least 6 bytes, byte 3 not 0xFF, the 16-bit length at offset 0
            // equal to the array length, byte 3 equal to 0xC0 or 0xC6, then the checksum. A 0xFF
            // frame is a device error report: only DeviceError is set and the result stays
            // COMM_ERR_UNKNOWN.
            Module_ProtocolesNornerenMBus.ResultatComm retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                if (trame.Length >= 6)
                {
                    if (trame[3] != 0xFF)
                    {
                        if (trame.CalculShortDeTrame(0) == trame.Length)
                        {
                            if ((trame[3] == 0xC0 || trame[3] == 0xC6))
                            {
                                // VerifCKSUM needs more than 6 bytes, so a 6-byte frame that
                                // passes the length check still returns COMM_ERR_CKSUM.
                                if (VerifCKSUM(trame))
                                {
                                    retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK;
                                }
                                else
                                {
                                    retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_CKSUM;
                                }
                            }
                            else
                            {
                                retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
                            }
                        }
                        else
                        {
                            retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_LG;
                        }
                    }
                    else
                    {
                        // Byte 5 of an error frame holds the error code; values outside
                        // DeviceErrors map to Erreur_Inconnue.
                        if(Enum.IsDefined(typeof(Module_ProtocolesNornerenMBus.DeviceErrors), trame[5]))
                            DeviceError = (Module_ProtocolesNornerenMBus.DeviceErrors)trame[5];
                        else
                            DeviceError = Module_ProtocolesNornerenMBus.DeviceErrors.Erreur_Inconnue;
                    }
                }
            }
            catch (Exception)
            {
                retour = Module_ProtocolesNornerenMBus.ResultatComm.COMM_ERR_UNKNOWN;
            }
            return retour;
        }
        #endregion

        #endregion

        #region Methodes privées
        /// <summary>
        /// Sums every byte except the last two into an int and writes the sum big-endian into those
        /// two bytes, changing the array in place. Frames of 2 bytes or fewer are left as they are
        /// and return false.
        /// </summary>
        private bool CalculCKSUM(ref byte[] trame)
        {
            bool OK = true;
            if (trame.Length > 2)
            {
                int Som = 0;
                for (int i = 0; i < trame.Length - 2; i++)
                {
                    Som += trame[i];
                }
                trame[trame.Length - 2] = (byte)(Som / 256);
                trame[trame.Length - 1] = (byte)(Som % 256);
            }
            else
            {
                OK = false;
            }
            return OK;
        }

        /// <summary>
        /// Recomputes the CalculCKSUM sum over all but the last two bytes and compares its high and
        /// low bytes with them. Frames of 6 bytes or fewer always fail.
        /// </summary>
        public bool VerifCKSUM(byte[] trame)
        {
            bool retour = false;
            int somme = 0;
            if (trame.Length > 6)
            {

                for (int i = 0; i < trame.Length - 2; i++)
                {
                    somme += trame[i];
                }

                if (somme / 256 == trame[trame.Length - 2]
                   && somme % 256 == trame[trame.Length - 1])
                {
                    retour = true;
                }
            }
            return retour;
        }
        #endregion        
    }


    #region Classes internes
    #region Infos_Identification_By_Broadcast
    /// <summary>
    /// Result of DecodeLectureIdentificationByBroadcast, which fills only codeProduit, versionSoft
    /// and build.
    /// </summary>
    public class InfosIdentificationByBroadcast
    {
        public int codeProduit = 0;
        public float versionSoft = 0;
        public int build = 0;
        public string infosSoft = "";
        public string numeroSerie = "";
        public string adresseDistante = "";
    }
    #endregion
    #endregion
}
