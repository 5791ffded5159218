/*
 * Handles request and reply exchanges with data loggers and their base over one USB dialog. The
 * first byte of each frame picks the onward support, such as RF, RS232 or a wired link. Most
 * commands build a frame of support byte, command code, 16-bit length, payload and 16-bit
 * checksum, send it through Commande, then read a fixed-length reply through the same dialog. The
 * read timeout comes from CommUSBRFTempsReveil and AjusterTimeoutLecture. A reply is decoded into
 * the ref parameters only when the read reports ErrorCode.None, the static
 * Module_ProtocolesUSbRf.WriteErrorOccured flag left by the preceding write is false, and
 * VerificationTrameRecue returns COMM_OK. Downloads chain LectureEnteteCampagne,
 * CommandeVidageReseauAppareil and a numbered read inside VidageReseau; alarms are read with
 * LectureNombreAlarmes, then one LectureAlarme call per index.
 */
using LibUsbDotNet.Main;
using SOFT_BUSINESS.Classes;
using SOFT_UTILS;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using SOFT_DIALOG;

namespace SOFT_BUSINESS.Protocoles

{
    /// <summary>
    /// Classe gérant les communications dans le cadre du protocole I Norneren/ I Kistock
    /// </summary>
    public class DeviceProtocoleNornerenKistockUsbRf : IDisposable
    {
        #region Attributs

        /// <summary>
        /// Only IdentificationAppareil takes this lock. The other commands share the same dialog
        /// without it, so callers must not run them at the same time on one instance.
        /// </summary>
        private static readonly object sync = new object();

        /// <summary>
        /// The write result that the setting commands treat as COMM_ERR_WRITE. Other non-zero write
        /// results let them go on to the read.
        /// </summary>
        private const int CODE_ERREUR_ECRITURE = -16376;
        /// <summary>
        /// A DialogException with this return code makes IdentificationAppareil set its timeout
        /// flag instead of rethrowing.
        /// </summary>
        private const int CODE_TIMEOUT = -116;

        /// <summary>
        /// The single dialog through which every write and read of this instance goes. Several
        /// commands close it in a finally block after their read, while others leave it open.
        /// Dispose sets it to null, after which most commands throw NullReferenceException.
        /// </summary>
        Dialog dialog = null;
        /// <summary>
        /// Base device number, reachable through NumAppareilBase.
        /// </summary>
        public int NUMAPPAREILBASEKS = 232;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Each instance gets its own dialog. The lock used by IdentificationAppareil and the
        /// write-error flag in Module_ProtocolesUSbRf are static, so all instances share them.
        /// </summary>
        public DeviceProtocoleNornerenKistockUsbRf()
        {
            // USBDIALOG fixes the dialog type for the instance's lifetime. The onward support is
            // chosen per call by the first byte of each frame.
            dialog = new Dialog(Dialog.eDialogType.USBDIALOG);
        }

        /// <summary>
        /// Shorthand for the four-argument overload with attentesupp true.
        /// </summary>
        protected int CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF commande, Module_ProtocolesUSbRf.SupportsComm support, bool firstTime)
        {
            // The result therefore comes from AjusterTimeoutLecture and depends only on the
            // support: for example 15000 ms for USB_TO_RF whatever firstTime is.
            return CommUSBRFTempsReveil(commande, support, firstTime, true);
        }

        /// <summary>
        /// Read timeout in milliseconds for one reply. The per-command value is only set for
        /// USB_TO_RF with firstTime true, and is 0 otherwise.
        /// </summary>
        protected int CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF commande, Module_ProtocolesUSbRf.SupportsComm support, bool firstTime, bool attentesupp)
        {
            // Stays 0 unless the support is USB_TO_RF and firstTime is true. It becomes the result
            // only when attentesupp is false.
            int RetourneVal = 0;
            //Calcul du time Out en fonction du mode usb rf:
            if (support.Equals(Module_ProtocolesUSbRf.SupportsComm.USB_TO_RF) && firstTime == true)
            {
                // Both case groups give the same 10000 ms. USB_TO_RF with firstTime true and
                // Lecture_Horloge yields 10000, while a command outside both groups, such as
                // Appairage_Appareil, leaves 0.
                switch (commande)
                {
                    case Module_ProtocolesUSbRf.CodesCommandesRF.GestionCompteurImpulsions:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_NombreCampagnesNavette:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Effacement_CampagneNavette:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_Memoire:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_Memoire:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_Horloge:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Synchronisation_Horloge:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Identification_Appareil:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.MiseEnPlace_Appareil:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_EnteteCampagne:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_EnteteCampagne:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_ValeursCampagne:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.DepartOuArret_Campagne:
                        RetourneVal = 10000;
                        break;

                    // The second group gets the same value as the first, so splitting the cases
                    // does not change any timeout.
                    case Module_ProtocolesUSbRf.CodesCommandesRF.VidageReseau_Appareil:
                    case Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_ValeursImmediates:
                        RetourneVal = 10000;
                        break;

                    default:
                        break;
                }
            }
            // With attentesupp false this is returned unchanged, so USB_TO_RF with firstTime false
            // gets 0 and any other support always gets 0.
            int timeout = RetourneVal;
            // With attentesupp true the returned value is the per-support default from
            // AjusterTimeoutLecture, not RetourneVal.
            if (attentesupp)
            {
                // Replaces the command-based value entirely, so with attentesupp true neither the
                // command nor firstTime affects the timeout.
                timeout = AjusterTimeoutLecture(support, RetourneVal);
            }
            return timeout;
        }

        /// <summary>
        /// Default read timeout in milliseconds per support: 15000 for USB_TO_RF, 6000 for the two
        /// jack supports, 3000 for all others.
        /// </summary>
        protected int AjusterTimeoutLecture(Module_ProtocolesUSbRf.SupportsComm supportUtilise, int rallongeTimeout)
        {
            // Also the value for any support outside the listed cases, through the default branch.
            int defaultTimeout = 3000;

            switch (supportUtilise)
            {
                case Module_ProtocolesUSbRf.SupportsComm.USB_NO_SEND:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_RS232:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_RF:
                    {
                        // The longest default. VidageReseau and LectureValeursImmediates add two
                        // computed timeouts together, so over this support they wait 30000 ms.
                        defaultTimeout = 15000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_WIRED_KISTOCK:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_WIRED_RELAIS:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_WIRED_JACK:
                    {
                        // Double the usual default. Summed twice by VidageReseau it becomes 12000
                        // ms over either jack support.
                        defaultTimeout = 6000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_RAW_JACK:
                    {
                        defaultTimeout = 6000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_RAW_KISTOCK:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_RAW_RELAIS:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_BOOT_KISTOCK:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_BOOT_REPETEUR:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_TO_BASE:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                case Module_ProtocolesUSbRf.SupportsComm.USB_RESET:
                    {
                        defaultTimeout = 3000;
                        break;
                    }
                default:
                    {
                        defaultTimeout = 3000;
                        break;
                    }

            }

            // In milliseconds, the unit the callers store in DialogReadInStruct.timeout.
            return defaultTimeout;
        }

        /// <summary>
        /// Sends one complete frame and records the outcome in the shared
        /// Module_ProtocolesUSbRf.WriteErrorOccured flag. Every later read checks that flag, so a
        /// failed write also turns the following read into a failure.
        /// </summary>
        private Dialog.DialogOutStruct Commande(byte[] bytescommand)
        {
            Dialog.DialogOutStruct retObj = new Dialog.DialogOutStruct();
            try
            {
                // Only the frame bytes, the write timeout and the mode are set. The reply is read
                // separately by each command, through its own DialogReadInStruct.
                Dialog.DialogWriteInStruct instruct = new Dialog.DialogWriteInStruct();
                instruct.bytes = bytescommand;
                // Every write uses the same module-wide write timeout, whatever the support and
                // command, unlike the reads whose timeout depends on the support.
                instruct.timeout = Module_ProtocolesUSbRf.Timeout_Ecriture;
                instruct.mode = Dialog.eDialogMode.WRITE;
                // The dialog's result code is in retObject. Every caller converts it to a 64-bit
                // integer before comparing it with ErrorCode.None or CODE_ERREUR_ECRITURE.
                retObj = dialog.Write(instruct);
                //-116: timeout
                Module_ProtocolesUSbRf.WriteErrorOccured = false;
                // Any code other than ErrorCode.None, whatever its value, marks the write as
                // failed.
                if (Convert.ToInt64(retObj.retObject) != Convert.ToInt64(ErrorCode.None))
                {
                    Module_ProtocolesUSbRf.WriteErrorOccured = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrowing this way resets the exception's stack trace to this line.
                throw ex;
            }

            // Callers judge this result in two ways. The setting commands stop only on
            // CODE_ERREUR_ECRITURE and leave other failures to the flag check after their read.
            // The others stop on any result other than ErrorCode.None.
            return retObj;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Commande IDENTIFICATION APPAREIL = 192
        /// </summary>
        /// <param name="numeroAppareil">numero de l'appareil</param>
        /// <param name="numeroAppareillu">Numéro de l'appareil lu</param>
        /// <param name="codeproduit">Code produit</param>
        /// <param name="serialnumber">Numéro de série sous format XXXXXX.XXXXXX</param>
        /// <param name="versionSoft">Version du soft</param>        
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm IdentificationAppareil(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, bool needReveilRF,
                                                                           ref long numeroAppareillu, ref string codeproduit, ref string serialnumber, ref string versionSoft, ref int puissanceSignal, ref int niveauPile, ref bool timeout)
        {
            // An empty array gives the longer overload somewhere to store the raw reply, which
            // this overload then discards.
            byte[] outArray = new byte[0];
            // Same lock, frame, timeout and decoding as the longer overload; only the raw reply
            // bytes are not handed back.
            return IdentificationAppareil(support, numeroAppareil, needReveilRF, ref numeroAppareillu, ref codeproduit, ref serialnumber, ref versionSoft, ref puissanceSignal, ref niveauPile, ref outArray, ref timeout);
        }
        /// <summary>
        /// Commande IDENTIFICATION APPAREIL = 192
        /// </summary>
        /// <param name="numeroAppareil">numero de l'appareil</param>
        /// <param name="numeroAppareillu">Numéro de l'appareil lu</param>
        /// <param name="codeproduit">Code produit</param>
        /// <param name="serialnumber">Numéro de série sous format XXXXXX.XXXXXX</param>
        /// <param name="versionSoft">Version du soft</param>        
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm IdentificationAppareil(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, bool needReveilRF,
                                                                         ref long numeroAppareillu, ref string codeproduit, ref string serialnumber, ref string versionSoft, ref int puissanceSignal, ref int niveauPile, ref byte[] outArray, ref bool timeout)
        {
            // The lock object is static. Two identifications from different instances on different
            // threads therefore run one after the other, but no other command waits on it.
            lock (sync)
            {
                // Left at COMM_ERR_UNKNOWN when a timeout exception is caught, since every later
                // assignment to it is skipped.
                Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
                Dialog.DialogOutStruct retObj = new Dialog.DialogOutStruct();
                try
                {
                    byte[] data = new byte[0];
                    // Common frame layout: [0] support, [1] command code, [2..3] payload length
                    // big-endian (total minus 6), payload, last two bytes checksum big-endian. For
                    // this 7-byte frame the length is 1, holding only the device number.
                    byte[] buffer = new byte[7];
                    int checksum = 0;
                    int nbOctetsReceived = 0;
                    buffer[0] = (byte)support;
                    buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Identification_Appareil;
                    // Length field for the 7-byte frame: (7 - 6) / 256 = 0 and (7 - 6) % 256 = 1,
                    // giving 0x00 0x01.
                    buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                    buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                    // The device is addressed by the number it has now. The same number is the
                    // numslave of the read below.
                    buffer[4] = numeroAppareil;
                    // The checksum is computed while the last two bytes are still zero. It must
                    // run after the payload is filled and before the checksum bytes are written.
                    checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                    // Convert.ToByte throws OverflowException above 255, so the checksum must be
                    // below 65536.
                    buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                    buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);

                    // The write result is not tested here. A failed write shows up only through
                    // WriteErrorOccured in the check after the read.
                    Dialog.DialogOutStruct iret = Commande(buffer);

                    Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                    inRead.mode = Dialog.eDialogMode.READ;
                    // needReveilRF only sets firstTime, and this overload returns the support
                    // default. Over USB_TO_RF the read therefore waits 15000 ms whatever
                    // needReveilRF is.
                    inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Identification_Appareil, support, needReveilRF);
                    // 26 bytes are requested: the prefix with signal at 4 and battery at 5, the 13
                    // identification bytes from offset 6, and the rest of the frame up to its
                    // checksum.
                    inRead.length = 26;
                    inRead.numslave = numeroAppareil;
                    inRead.withclose = true;
                    retObj = dialog.Read(inRead);

                    // The read status alone is not enough. The flag set by Commande makes a
                    // successful read after a failed write end as COMM_ERR_DATA.
                    if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
                    {
                        retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Identification_Appareil, retObj.bytes);
                        if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                        {
                            // The raw reply, prefix and checksum included, is handed back only on
                            // COMM_OK. Otherwise outArray keeps what the caller passed.
                            outArray = retObj.bytes;
                            // Every reply carries signal strength at byte 4 and battery level at
                            // byte 5.
                            puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                            niveauPile = Convert.ToInt32(retObj.bytes[5]);
                            nbOctetsReceived = retObj.bytes.Length;
                            #region CopyArray
                            // The reply's 13 identification bytes start at offset 6: number (1),
                            // product code (4), serial (4), software version float (4).
                            data = new byte[13];
                            // Copies reply bytes 6 to 18 into data 0 to 12. A reply shorter than
                            // 19 bytes throws IndexOutOfRangeException here, which the catch below
                            // rethrows.
                            for (int i = 0; i <= data.Length - 1; i++)
                            {
                                data[i] = retObj.bytes[i + 6];
                            }

                            #endregion CopyArray

                            int k = 0;
                            // Taken from the reply and not compared with numeroAppareil.
                            numeroAppareillu = Convert.ToInt64(data[k]);
                            k += 1;
                            // Product code is big-endian. Bytes 0,0,1,2 give 258.
                            codeproduit = (data[k] * (int)Math.Pow(2, 24) + data[k + 1] * (int)Math.Pow(2, 16) + data[k + 2] * (int)Math.Pow(2, 8) + data[k + 3]).ToString();
                            k += 4;
                            serialnumber = "";
                            // Serial is two 2-digit bytes then a 16-bit counter. Bytes 12,3,1,2
                            // give "12.03.0258".
                            serialnumber += data[k].ToString("00") + ".";
                            serialnumber += data[k + 1].ToString("00") + ".";
                            // The counter is padded to four digits, so 258 prints as "0258", while
                            // values above 9999 print with five digits.
                            serialnumber += (data[k + 2] * 256 + data[k + 3]).ToString("0000");
                            k += 4;
                            float flotSoft = Calcul.CalculSingleFromBytes(new byte[] { data[k], data[k + 1], data[k + 2], data[k + 3] });
                            // The format keeps one to three decimals: a version of 2 gives "2.0"
                            // and 3.125 gives "3.125".
                            versionSoft = flotSoft.ToString("0.0##");
                            // The decimal comma some cultures produce is replaced so the version
                            // always uses a dot.
                            versionSoft = versionSoft.Replace(",", ".");
                        }
                        else
                        {
                            // A reply that fails the frame check leaves every ref output
                            // untouched. retour carries the check's own result.
                            nbOctetsReceived = 0;
                            data = null;
                        }
                    }
                    else
                    {
                        // A read error and an earlier write failure both give COMM_ERR_DATA here.
                        // The other commands report COMM_NO_RESPONSE for the same case.
                        retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_DATA;
                    }



                }
                catch (Exception ex)
                {

                    // Only a DialogException carrying CODE_TIMEOUT is absorbed. It sets timeout to
                    // true and lets the method return COMM_ERR_UNKNOWN. The flag is never set back
                    // to false here, so a caller reusing one variable must clear it itself.
                    if (ex is DialogException)
                    {
                        if ((ex as DialogException).Returncode == CODE_TIMEOUT)
                            timeout = true;
                        else
                            throw ex;
                    }
                    else
                    {
                        // Any other exception is rethrown after the finally block closes the
                        // dialog.
                        throw ex;
                    }


                }
                finally
                {
                    // Runs on success, failure, timeout and rethrow alike, so the dialog is closed
                    // after every identification.
                    dialog.Close();

                }
                // Also returned when the read timed out; check the timeout flag to tell the two
                // cases apart.
                return retour;
            }
        }
        /// <summary>
        /// Commande APPAIRAGE APPAREIL = 193
        /// </summary>
        /// <param name="numeroBase">Numero de la base</param>
        /// <param name="ancienNumero">Ancien numero de l'apareil</param>
        /// <param name="nouveauNumero">Nouveau numéro à donner à l'appareil</param>        
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm AppairageAppareil(Module_ProtocolesUSbRf.SupportsComm support, byte numeroBase, byte ancienNumero, byte nouveauNumero, ref int puissanceSignal, ref int niveauPile)
        {
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                // 9 bytes: 4 header, base, old number, new number, 2 checksum.
                byte[] buffer = new byte[9];
                int checksum = 0;
                int nbOctetsReceived = 0;
                buffer[0] = (byte)support;
                buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Appairage_Appareil;
                // Length field 9 - 6 = 3, covering base, old number and new number.
                buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                // In this payload the base number comes before the device numbers.
                buffer[4] = numeroBase;
                buffer[5] = ancienNumero;
                buffer[6] = nouveauNumero;
                checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
                // Only this exact code returns early as COMM_ERR_WRITE. Any other failed write
                // goes on to the read, where the WriteErrorOccured check turns it into
                // COMM_NO_RESPONSE.
                if (Convert.ToInt64(Commande(buffer).retObject) == CODE_ERREUR_ECRITURE)
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                    return retour;
                }
                Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                inRead.mode = Dialog.eDialogMode.READ;
                // firstTime is false, and the support default applies anyway, for example 3000 ms
                // over USB_TO_RS232 and 15000 ms over USB_TO_RF.
                inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Appairage_Appareil, support, false);
                // A 10-byte reply carrying signal at 4, battery at 5 and the device's number at 7.
                inRead.length = 10;
                // The read is addressed to the new number, not to ancienNumero.
                inRead.numslave = nouveauNumero;
                Dialog.DialogOutStruct retObj = dialog.Read(inRead);
                // Converted to a 32-bit integer here while the other commands use 64 bits. Both
                // give the same outcome for codes that fit in 32 bits.
                if (Convert.ToInt32(retObj.retObject) == (int)ErrorCode.None && !Module_ProtocolesUSbRf.WriteErrorOccured)
                {
                    retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Appairage_Appareil, retObj.bytes);
                    if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                    {
                        // Signal and battery are stored before the number check, so they keep
                        // their new values even when the result becomes COMM_ERR_DATA.
                        puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                        niveauPile = Convert.ToInt32(retObj.bytes[5]);
                        nbOctetsReceived = retObj.bytes.Length;
                        // COMM_OK from the frame check is not enough; the device must confirm the
                        // new number.
                        if (retObj.bytes[7] == nouveauNumero)
                        {
                            nbOctetsReceived = retObj.bytes.Length;
                            retour = Module_ProtocolesUSbRf.ResultatComm.COMM_OK;
                        }
                        else
                        {
                            nbOctetsReceived = 0;
                            // A valid frame whose byte 7 differs from nouveauNumero ends as
                            // COMM_ERR_DATA.
                            retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_DATA;
                        }


                    }
                    else
                    {
                        nbOctetsReceived = 0;
                    }



                }
                else
                {
                    // Covers both a failed read and a write failure other than
                    // CODE_ERREUR_ECRITURE. This method has no finally block, so the dialog is not
                    // closed afterwards.
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
                }


            }
            catch (Exception ex)
            {

                // Rethrows any exception from the frame building or the dialog without closing the
                // dialog.
                throw ex;
            }
            return retour;
        }
        /// <summary>
        /// Commande MISE EN PLACE APPAREIL = 194
        /// </summary>
        /// <param name="numeroBase">Numero de la base</param>
        /// <param name="numeroAppareil">Nouveau numero de l'appareil</param>
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm PlacementAppareil(Module_ProtocolesUSbRf.SupportsComm support, byte numeroBase, byte numeroAppareil, bool needReveilRF, byte[] tabMiseEnPlace,
                                                                        bool reinitRoutage, ref int puissanceSignal, ref int niveauPile)
        {
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                // The frame is 9 bytes plus the table length: 4 header bytes, device, base, the
                // table, the routing flag and 2 checksum bytes. A 4-byte table gives 13 bytes with
                // length field 7. A null table throws NullReferenceException here, which is
                // rethrown after the dialog is closed.
                byte[] buffer = new byte[9 + tabMiseEnPlace.Length];
                byte[] data = null;
                int checksum = 0;
                int nbOctetsReceived = 0;
                buffer[0] = (byte)support;
                buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.MiseEnPlace_Appareil;
                buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                // Here the device number precedes the base number, the reverse of the pairing
                // frame.
                buffer[4] = numeroAppareil;
                buffer[5] = numeroBase;
                // Table bytes go to offsets 6 onward, so the routing flag lands right after them,
                // at 6 plus the table length.
                for (int i = 0; i <= tabMiseEnPlace.Length - 1; i++)
                {
                    buffer[6 + i] = tabMiseEnPlace[i];
                }
                // Convert.ToByte(bool) writes 1 for true, 0 for false.
                buffer[6 + tabMiseEnPlace.Length] = Convert.ToByte(reinitRoutage);
                checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
                // As in pairing, only CODE_ERREUR_ECRITURE returns early. Other write failures
                // surface as COMM_NO_RESPONSE after the read.
                if (Convert.ToInt64(Commande(buffer).retObject) == CODE_ERREUR_ECRITURE)
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                    return retour;
                }
                Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                inRead.mode = Dialog.eDialogMode.READ;
                // needReveilRF only feeds firstTime, and the support default is returned anyway,
                // so over USB_TO_RF the wait is 15000 ms in both cases.
                inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.MiseEnPlace_Appareil, support, needReveilRF);
                // A 10-byte reply with signal at 4, battery at 5 and the acknowledgement byte at
                // 7.
                inRead.length = 10;
                inRead.numslave = numeroAppareil;
                Dialog.DialogOutStruct retObj = dialog.Read(inRead);
                if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
                {
                    retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.MiseEnPlace_Appareil, retObj.bytes);

                    if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                    {
                        // Read before the acknowledgement test, so they are updated even when the
                        // result turns into COMM_ERR_DATA.
                        puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                        niveauPile = Convert.ToInt32(retObj.bytes[5]);
                        nbOctetsReceived = retObj.bytes.Length;
                        // 0x4F at byte 7 is the acknowledgement byte these setting commands check.
                        // Any other value gives COMM_ERR_DATA.
                        if (retObj.bytes[7] == 0x4F)
                        {
                            nbOctetsReceived = retObj.bytes.Length;
                        }
                        else
                        {
                            retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_DATA;
                            nbOctetsReceived = 0;
                        }

                    }
                    else
                    {
                        nbOctetsReceived = 0;
                    }
                }
                else
                {
                    // Reached when the read fails or when the preceding write left
                    // WriteErrorOccured set.
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
                }


            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Closes the dialog on every exit, including the early COMM_ERR_WRITE return and a
                // rethrown exception.
                dialog.Close();
            }
            return retour;
        }
        /// <summary>
        /// Commande ECRITURE GATEWAY IP ADDRESS = 113
        /// </summary>
        /// <param name="numeroAppareil">Numéro de l'appareil</param>
        /// <param name="ipAddress">Adresse IP à paramétrer dans l'appareil</param>
        /// <param name="port">Port à paramétrer dans l'appareil</param>
        /// <param name="subnetMask">Subnet Mask à paramétrer dans l'appareil</param>
        /// <param name="ipGateway">Passerelle à paramétrer dans l'appareil</param>        
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm EcritureGatewayIPAddress(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, byte[] ipAddress,
                                                            int port, byte[] subnetMask, byte[] ipGateway, ref int puissanceSignal)
        {
            // 21 bytes: 4 header bytes, device, 4 IP bytes, 2 port bytes, 4 mask bytes, 4 gateway
            // bytes and 2 checksum bytes. The length field is 15.
            byte[] buffer = new byte[21];
            byte[] data = null;
            int checksum = 0;
            int nbOctetsReceived = 0;
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            buffer[0] = (byte)support;
            buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_GatewayIPAddress;
            buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
            buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
            buffer[4] = numeroAppareil;
            // k walks through the payload and each array is copied element by element, so each
            // array is meant to hold exactly 4 bytes. Other lengths shift every later field, and
            // enough extra bytes run past the buffer and throw IndexOutOfRangeException.
            int k = 5;
            for (int i = 0; i <= ipAddress.Length - 1; i++)
            {
                buffer[k] = ipAddress[i];
                k += 1;
            }
            // Port is big-endian: 8080 gives 31, 144.
            buffer[k] = Convert.ToByte(port / 256);
            buffer[k + 1] = Convert.ToByte(port % 256);
            k += 2;
            for (int i = 0; i <= subnetMask.Length - 1; i++)
            {
                buffer[k] = subnetMask[i];
                k += 1;
            }
            for (int i = 0; i <= ipGateway.Length - 1; i++)
            {
                buffer[k] = ipGateway[i];
                k += 1;
            }
            checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
            buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
            buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
            // Same early exit as the other setting commands: only CODE_ERREUR_ECRITURE stops
            // before the read.
            if (Convert.ToInt64(Commande(buffer).retObject) == CODE_ERREUR_ECRITURE)
            {
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                return retour;
            }
            Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
            inRead.mode = Dialog.eDialogMode.READ;
            // firstTime is false and the support default applies: 3000 ms for most supports, 15000
            // ms over USB_TO_RF.
            inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_GatewayIPAddress, support, false);
            // The reply is 9 bytes, one shorter than the placement replies, with the
            // acknowledgement at byte 6.
            inRead.length = 9;
            inRead.numslave = numeroAppareil;
            Dialog.DialogOutStruct retObj = dialog.Read(inRead);
            if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
            {
                retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_GatewayIPAddress, retObj.bytes);
                if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                {
                    // This reply gives only signal strength; no battery level is read.
                    puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                    // This reply puts the acknowledgement at byte 6, not byte 7 as in the
                    // placement replies.
                    if (retObj.bytes[6] == 0x4F)
                    {
                        nbOctetsReceived = retObj.bytes.Length;
                    }
                    else
                    {
                        retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_DATA;
                        nbOctetsReceived = 0;
                    }
                }
                else
                {
                    nbOctetsReceived = 0;
                }
            }
            else
            {
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
            }
            // There is no try or finally here, so the dialog stays open after this command and
            // dialog exceptions reach the caller directly.
            return retour;



        }
        /// <summary>
        /// Commande LECTURE GATEWAY IP ADDRESS = 112
        /// </summary>
        /// <param name="numeroAppareil">Numéro de l'appareil</param>
        /// <param name="ipAddress">Adresse IP à paramétrer dans l'appareil</param>
        /// <param name="port">Port à paramétrer dans l'appareil</param>
        /// <param name="subnetMask">Subnet Mask à paramétrer dans l'appareil</param>
        /// <param name="ipGateway">Passerelle à paramétrer dans l'appareil</param>
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm LectureGatewayIPAddress(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, ref byte[] ipAddress, ref int port, ref byte[] subnetMask, ref byte[] ipGateway, ref int puissanceSignal)
        {
            // A 7-byte request whose only payload is the device number.
            byte[] buffer = new byte[7];
            byte[] data = null;
            int checksum = 0;
            int nbOctetsReceived = 0;
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            buffer[0] = (byte)support;
            buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_GatewayIPAddress;
            buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
            buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
            buffer[4] = numeroAppareil;
            checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
            buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
            buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
            if (Convert.ToInt64(Commande(buffer).retObject) == CODE_ERREUR_ECRITURE)
            {
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                return retour;
            }
            Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
            inRead.mode = Dialog.eDialogMode.READ;
            inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_GatewayIPAddress, support, false);
            // A 22-byte reply: prefix up to byte 5, IP at 6 to 9, port at 10 and 11, mask at 12 to
            // 15, gateway at 16 to 19 and the checksum at 20 and 21.
            inRead.length = 22;
            inRead.numslave = numeroAppareil;
            Dialog.DialogOutStruct retObj = dialog.Read(inRead);
            if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
            {
                retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_GatewayIPAddress, retObj.bytes);
                if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                {
                    int k = 0;
                    puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                    // New 4-byte arrays replace the caller's arrays only on COMM_OK. On any
                    // failure the ref arguments keep what was passed in.
                    ipAddress = new byte[4];
                    k = 6;
                    for (int i = 0; i <= ipAddress.Length - 1; i++)
                    {
                        ipAddress[i] = retObj.bytes[k + 0 + i];
                    }
                    k = 10;
                    // Port is read big-endian: bytes 31 and 144 give 31 × 256 + 144 = 8080.
                    port = retObj.bytes[k + 0] * 256 + retObj.bytes[k + 1];
                    subnetMask = new byte[4];
                    k = 12;
                    for (int i = 0; i <= subnetMask.Length - 1; i++)
                    {
                        subnetMask[i] = retObj.bytes[k + 0 + i];
                    }
                    ipGateway = new byte[4];
                    k = 16;
                    for (int i = 0; i <= ipGateway.Length - 1; i++)
                    {
                        ipGateway[i] = retObj.bytes[k + 0 + i];
                    }
                }
                else
                {
                    // A frame that fails the check leaves all outputs, signal included, unchanged.
                    nbOctetsReceived = 0;
                }
            }
            else
            {
                // There is no finally block here, so the dialog stays open after this command as
                // after a success.
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
            }
            return retour;



        }
        /// <summary>
        /// Commande MISE EN PLACE ETHERNET = 195
        /// </summary>
        /// <param name="numeroBase">Numero de la base</param>
        /// <param name="numeroAppareil">Nouveau numero de l'appareil</param>
        /// <param name="numeroRepeteur1">Numero du premier répéteur</param>
        /// <param name="parametresIp1">Paramètres IP du premier répéteur à paramétrer dans l'appareil</param>
        /// <param name="numeroRepeteur2">Numéro du second répéteur</param>
        /// <param name="parametresIp2">Paramètres IP du second répéteur à paramétrer dans l'appareil</param>
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm PlacementEthernet(Module_ProtocolesUSbRf.SupportsComm support, byte numeroBase, byte numeroAppareil, byte numeroRepeteur1,
                                                                        ParametresIP parametresIp1,
                                                                        byte numeroRepeteur2,
                                                                       ParametresIP parametresIp2, bool reinitRoutage, ref int puissanceSignal, ref int niveauPile, bool needReveilRF)
        {
            // 39 bytes: 4 header bytes, device, base, repeater 1 with its 14 IP bytes (address,
            // port, mask, gateway), repeater 2 with its 14 bytes, the routing flag and 2 checksum
            // bytes. The length field is 33.
            byte[] buffer = new byte[39];
            byte[] data = null;
            int checksum = 0;
            int nbOctetsReceived = 0;
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            buffer[0] = (byte)support;
            buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.MiseEnPlace_Ethernet;
            buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
            buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
            //numéro de l'appareil:
            buffer[4] = numeroAppareil;
            //Numéro de la base:
            buffer[5] = numeroBase;
            //Premier répéteur:
            buffer[6] = numeroRepeteur1;
            // k starts at 7 and reaches 21 after the first repeater's block. Repeater 2 goes at
            // 21, k reaches 36 after the second block, and the routing flag at 36 sits just before
            // the checksum at 37 and 38.
            int k = 7;
            // Exactly 4 bytes are read from each array, so each ParametresIP array needs at least
            // 4 elements. A null array throws NullReferenceException straight to the caller, since
            // there is no try block.
            for (int i = 0; i <= 3; i++)
            {
                buffer[k] = parametresIp1.ipAddress[i];
                k += 1;
            }
            // The port is split big-endian; a port of 65536 or more throws OverflowException.
            buffer[k] = Convert.ToByte(parametresIp1.port / 256);
            buffer[k + 1] = Convert.ToByte(parametresIp1.port % 256);
            k += 2;
            for (int i = 0; i <= 3; i++)
            {
                buffer[k] = parametresIp1.subnetMask[i];
                k += 1;
            }
            for (int i = 0; i <= 3; i++)
            {
                buffer[k] = parametresIp1.ipGateway[i];
                k += 1;
            }
            buffer[k] = numeroRepeteur2;
            k = k + 1;
            for (int i = 0; i <= 3; i++)
            {
                buffer[k] = parametresIp2.ipAddress[i];
                k += 1;
            }
            // The second repeater's port follows the same big-endian split as the first.
            buffer[k] = Convert.ToByte(parametresIp2.port / 256);
            buffer[k + 1] = Convert.ToByte(parametresIp2.port % 256);
            k += 2;
            for (int i = 0; i <= 3; i++)
            {
                buffer[k] = parametresIp2.subnetMask[i];
                k += 1;
            }
            for (int i = 0; i <= 3; i++)
            {
                buffer[k] = parametresIp2.ipGateway[i];
                k += 1;
            }
            // Written at offset 36: 1 for true, 0 for false.
            buffer[k] = Convert.ToByte(reinitRoutage);
            checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
            buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
            buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
            if (Convert.ToInt64(Commande(buffer).retObject) == CODE_ERREUR_ECRITURE)
            {
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                return retour;
            }
            Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
            inRead.mode = Dialog.eDialogMode.READ;
            // needReveilRF is passed as firstTime, but the support default wins, so the wait
            // depends only on the support.
            inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.MiseEnPlace_Ethernet, support, needReveilRF);
            // A 10-byte reply, the same size as the device placement reply.
            inRead.length = 10;
            inRead.numslave = numeroAppareil;
            Dialog.DialogOutStruct retObj = dialog.Read(inRead);
            if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
            {
                retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.MiseEnPlace_Ethernet, retObj.bytes);
                if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                {
                    puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                    niveauPile = Convert.ToInt32(retObj.bytes[5]);
                    // Same acknowledgement value and position as in PlacementAppareil. Any other
                    // byte gives COMM_ERR_DATA, with signal and battery already updated.
                    if (retObj.bytes[7] == 0x4F)
                    {
                        nbOctetsReceived = retObj.bytes.Length;
                    }
                    else
                    {
                        retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_DATA;
                        nbOctetsReceived = 0;
                    }
                }
                else
                {
                    nbOctetsReceived = 0;
                }
            }
            else
            {
                // The dialog is not closed after this command, since there is no finally block.
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
            }
            return retour;



        }
        /// <summary>
        /// Reads the header of campaign indicecampagne. enteteCampagne is replaced only on COMM_OK.
        /// The fields are decoded in a fixed order, so each width below must match the device
        /// layout exactly; shifting one width misreads every later field.
        /// </summary>
        public Module_ProtocolesUSbRf.ResultatComm LectureEnteteCampagne(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, byte indicecampagne, bool needReveilRF, ref Module_ProtocolesUSbRf.EnteteCampagne enteteCampagne, ref int puissanceSignal, ref int niveaupile)
        {
            int nbOctetsReceived = 0;
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                // An 8-byte request: header, device, campaign index and checksum. The length field
                // is 2.
                byte[] buffer = new byte[8];
                int checksum = 0;
                // Upper bound passed as the read length.
                int nTailleTrameTeorique = 254;
                buffer[0] = (byte)support;
                buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_EnteteCampagne;
                buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                buffer[4] = numeroAppareil;
                // The campaign to read. VidageReseau always asks for index 0.
                buffer[5] = indicecampagne;
                checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
                if (Convert.ToInt64(Commande(buffer).retObject) == CODE_ERREUR_ECRITURE)
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                    return retour;
                }
                Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                inRead.mode = Dialog.eDialogMode.READ;
                // 15000 ms over USB_TO_RF and 3000 or 6000 ms elsewhere, since the support default
                // is returned.
                inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_EnteteCampagne, support, needReveilRF);
                inRead.length = nTailleTrameTeorique;
                inRead.numslave = numeroAppareil;
                inRead.withclose = true;
                Dialog.DialogOutStruct retObj = dialog.Read(inRead);
                // Short pause after the read before the dialog is used again.
                Thread.Sleep(40);
                if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
                {
                    retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_EnteteCampagne, retObj.bytes);
                    if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                    {
                        puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                        niveaupile = Convert.ToInt32(retObj.bytes[5]);
                        // The reply length sets the data size. With the expected 254-byte reply,
                        // data is 254 - 9 = 245 bytes, exactly the sum of the field widths decoded
                        // below.
                        nbOctetsReceived = retObj.bytes.Length;
                        // Payload starts at byte 7 and excludes the 7-byte prefix and 2-byte
                        // checksum: total minus 9.
                        byte[] data = new byte[nbOctetsReceived - 6 - 3];
                        // A reply shorter than 9 bytes makes the array size above negative, which
                        // throws OverflowException before this loop.
                        for (int i = 0; i <= data.Length - 1; i++)
                        {
                            data[i] = retObj.bytes[i + 7];
                        }
                        // enteteCampagne is a ref parameter, so the caller's variable holds the
                        // new value from here on. If a later decode step throws, it is left partly
                        // filled.
                        enteteCampagne = new Module_ProtocolesUSbRf.EnteteCampagne();
                        try
                        {
                            // k is the running offset into data. The start date sits at 40, the
                            // end date at 49, NbValEnregistrement at 55, the channel mapping bytes
                            // at 61, the probe references at 124, the channel names at 127, the
                            // campaign name at 175 and the comment at 195.
                            int k = 0;
                            // Product code and serial number are kept here as 4-byte integers, not
                            // formatted into strings as in IdentificationAppareil.
                            enteteCampagne.CodeProduit = ConvUtils.CalculBytesToInt(data, k, 4);
                            k += 4;
                            enteteCampagne.NumeroSerie = ConvUtils.CalculBytesToInt(data, k, 4);
                            k += 4;
                            // The software version is a 4-byte float at offset 8.
                            enteteCampagne.VersionSoft = ConvUtils.CalculFloatDeTrame(data, k);
                            k += 4;
                            enteteCampagne.NumeroRf = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.NumeroSuivantRf = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // NbMaxValeurs is a 3-byte count at offset 14.
                            enteteCampagne.NbMaxValeurs = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            // The password is a 5-byte string at offset 17.
                            enteteCampagne.MotDePasse = ConvUtils.RecupStringDeTrame(data, k, 5);
                            k += 5;
                            enteteCampagne.ModeFonctionnement = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.EtatLoggage = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.TypeDepart = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // TypeEnregistrement sits at offset 25. ModeLectureNormalDetecte later
                            // tests it for 5 or 10.
                            enteteCampagne.TypeEnregistrement = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.NbValeursToSave = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.EtatAffLED1e2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // IntervalStock1 sits at offset 30, 3 bytes. VidageReseau uses it in
                            // normal mode as the step in seconds between points.
                            enteteCampagne.IntervalStock1 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.IntervalStock2 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.IntervalMesure = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.Voies2Display = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // The dates here take 6 bytes each, while the download frames carry
                            // 8-byte dates.
                            enteteCampagne.DateDebEnregistrement = ConvUtils.CalculDateTime6octets(data, k);
                            k += 6;
                            enteteCampagne.IndiceOldVal = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.DateFinEnregistrement = ConvUtils.CalculDateTime6octets(data, k);
                            k += 6;
                            // NbValEnregistrement sits at offset 55, 3 bytes. VidageReseau treats
                            // 0 as an empty recording and sends no download request.
                            enteteCampagne.NbValEnregistrement = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.NbValRestantReseau = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            // Three per-channel bytes each for mapping, unit and display type.
                            // Unit and display type later fill arrayUnits and arrayVirgules in
                            // VidageReseau.
                            enteteCampagne.CorresV1 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.CorresV2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.CorresV3 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.UnitV1 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.UnitV2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.UnitV3 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.TypeDisplayV1 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.TypeDisplayV2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.TypeDisplayV3 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // Six 2-byte thresholds starting at offset 70, low then high for each
                            // channel in turn.
                            enteteCampagne.SeuilBasV1 = ConvUtils.CalculBytesToInt(data, k, 2);
                            k += 2;
                            enteteCampagne.SeuilHautV1 = ConvUtils.CalculBytesToInt(data, k, 2);
                            k += 2;
                            enteteCampagne.SeuilBasV2 = ConvUtils.CalculBytesToInt(data, k, 2);
                            k += 2;
                            enteteCampagne.SeuilHautV2 = ConvUtils.CalculBytesToInt(data, k, 2);
                            k += 2;
                            enteteCampagne.SeuilBasV3 = ConvUtils.CalculBytesToInt(data, k, 2);
                            k += 2;
                            enteteCampagne.SeuilHautV3 = ConvUtils.CalculBytesToInt(data, k, 2);
                            k += 2;
                            // Each channel's conversion block is 14 bytes: minimum 3, maximum 3,
                            // one byte, a 6-character free unit and a decimals byte. The three
                            // blocks start at 82, 96 and 110.
                            enteteCampagne.ConversionMinV1 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.ConversionMaxV1 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.UtConversionV1 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.UniteLibreV1 = ConvUtils.RecupStringDeTrame(data, k, 6);
                            k += 6;
                            enteteCampagne.DecimalesConvV1 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.ConversionMinV2 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.ConversionMaxV2 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.UtConversionV2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.UniteLibreV2 = ConvUtils.RecupStringDeTrame(data, k, 6);
                            k += 6;
                            enteteCampagne.DecimalesConvV2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.ConversionMinV3 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.ConversionMaxV3 = ConvUtils.CalculBytesToInt(data, k, 3);
                            k += 3;
                            enteteCampagne.UtConversionV3 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.UniteLibreV3 = ConvUtils.RecupStringDeTrame(data, k, 6);
                            k += 6;
                            enteteCampagne.DecimalesConvV3 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // RefSondeV1 to RefSondeV3 decide which channels VidageReseau treats
                            // as active and decodes.
                            enteteCampagne.RefSondeV1 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.RefSondeV2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.RefSondeV3 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // Three 15-byte channel names from offset 127 to 171.
                            enteteCampagne.NomVoie1 = ConvUtils.RecupStringDeTrame(data, k, 15);
                            k += 15;
                            enteteCampagne.NomVoie2 = ConvUtils.RecupStringDeTrame(data, k, 15);
                            k += 15;
                            enteteCampagne.NomVoie3 = ConvUtils.RecupStringDeTrame(data, k, 15);
                            k += 15;
                            enteteCampagne.TemporisationV1 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.TemporisationV2 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            enteteCampagne.TemporisationV3 = ConvUtils.CalculBytesToInt(data, k, 1);
                            k += 1;
                            // The campaign name is 20 bytes at offset 175, directly before the
                            // 50-byte comment that ends at 244.
                            enteteCampagne.NomCampagne = ConvUtils.RecupStringDeTrame(data, k, 20);
                            k += 20;

                            // Comment is the last field, 50 bytes.
                            enteteCampagne.Commentaire = ConvUtils.RecupStringDeTrame(data, k, 50);

                        }
                        catch (Exception ex)
                        {
                            // Any decoding exception is rethrown through the outer catch and the
                            // finally block that closes the dialog.
                            throw ex;
                        }
                    }
                    else
                    {
                        nbOctetsReceived = 0;
                        // This early return, like the one for a failed read, still passes through
                        // the finally block, so the dialog is closed.
                        return retour;
                    }
                }
                else
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
                    // Reached when the read fails or when WriteErrorOccured was set by the
                    // preceding write.
                    return retour;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the dialog on every exit from this method, including the early returns
                // and a rethrown exception.
                dialog.Close();
            }
            return retour;

        }

        private static int GetMaxTry()
        {
            // Always 3.
            return 3;
        }

        /// <summary>
        /// Backing field of VidageStop, false for a new instance.
        /// </summary>
        bool vidagestop = false;

        public bool VidageStop
        {
            get { return this.vidagestop; }
            set { this.vidagestop = value; }
        }

        /// <summary>
        /// Builds and sends the download request. It does not read the reply. The 21-byte frame
        /// holds: block index big-endian at 5..6, point count at 7..10, last stored date as 8 bytes
        /// at 11..18, checksum at 19..20. A null date leaves 11..18 at zero. bytesCmd receives the
        /// exact frame sent.
        /// </summary>
        public bool CommandeVidageReseauAppareil(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, int nPointsATraiter, int indiceBlock, DateTime? datederpoint, ref byte[] bytesCmd)
        {
            bool retour = false;
            try
            {
                int bytesindiceblock = 2;
                int bytesdate = 8;
                // 11 fixed bytes plus 2 for the block index and 8 for the date: 21 bytes, with
                // length field 15.
                byte[] buffer = new byte[11 + bytesindiceblock + bytesdate];
                int checksum = 0;

                buffer[0] = (byte)support;
                buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_LectureGeneral;
                buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                buffer[4] = numeroAppareil;
                // Block index must be below 65536 or Convert.ToByte throws.
                buffer[5] = Convert.ToByte(indiceBlock / 256);
                buffer[6] = Convert.ToByte(indiceBlock % 256);

                // The point count takes bytes 7 to 10, in the order ConvUtils.GetIntegerBytes
                // returns them.
                byte[] bytes = ConvUtils.GetIntegerBytes(nPointsATraiter);
                buffer[5 + bytesindiceblock] = bytes[0];
                buffer[6 + bytesindiceblock] = bytes[1];
                buffer[7 + bytesindiceblock] = bytes[2];
                buffer[8 + bytesindiceblock] = bytes[3];

                String strdate;

                // Without a date, bytes 11 to 18 stay zero and the request is still sent.
                if (datederpoint != null)
                {
                    strdate = datederpoint.Value.ToString();
                    // Debug.Print output appears only in debug builds.
                    Debug.Print("Commande date der point:" +  strdate);
                    if (datederpoint.Value.Year == 1970 || datederpoint.Value.Year > DateTime.Now.Year)
                    {
                        strdate = datederpoint.Value.Year.ToString();
                    }

                    byte[] arrayDateTime = new byte[8];
                    // ConvUtils encodes the date into 8 bytes, which are copied to offsets 11 to
                    // 18 (1 + 2 + 8 up to 8 + 2 + 8).
                    ConvUtils.CopyDateTime8octets(ref arrayDateTime, 0, datederpoint.Value);
                    buffer[1 + bytesindiceblock + bytesdate] = arrayDateTime[0];
                    buffer[2 + bytesindiceblock + bytesdate] = arrayDateTime[1];
                    buffer[3 + bytesindiceblock + bytesdate] = arrayDateTime[2];
                    buffer[4 + bytesindiceblock + bytesdate] = arrayDateTime[3];
                    buffer[5 + bytesindiceblock + bytesdate] = arrayDateTime[4];
                    buffer[6 + bytesindiceblock + bytesdate] = arrayDateTime[5];
                    buffer[7 + bytesindiceblock + bytesdate] = arrayDateTime[6];
                    buffer[8 + bytesindiceblock + bytesdate] = arrayDateTime[7];
                }
                else
                {
                    strdate = "Error date null";
                }


                checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
                // bytesCmd is assigned before sending, so the caller holds the frame even if the
                // write then throws.
                bytesCmd = buffer;
                // No reply is read here. VidageReseau reads it after a one-second pause.
                Dialog.DialogOutStruct iret = Commande(buffer);

                // true only for ErrorCode.None. Commande also sets WriteErrorOccured, which the
                // caller's following read checks.
                if (Convert.ToInt64(iret.retObject) != Convert.ToInt64(ErrorCode.None))
                    retour = false;
                else
                    retour = true;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return retour;

        }
        /// <summary>
        /// Downloads one block of stored values into vidageObject. vidageObject.dtDernierPointInDb
        /// must have a value, since .Value is read unconditionally. With lectureEntete false,
        /// vidageObject.enteteCampagne must already hold the header. Returns VidageTrameOk. A block
        /// index mismatch or a bad frame throws DialogException (-1001 / -1002).
        /// </summary>
        public bool VidageReseau(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, int nPointsATraiter,
                                    bool lectureEntete, bool reveilRF, int indiceBlock, Log persistlog, ref Module_ProtocolesUSbRf.VidageObject vidageObject)
        {
            bool retour = false;
            Module_ProtocolesUSbRf.ResultatComm retTrame = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                #region EnteteCampagne

                // With lectureEntete, campaign index 0 is read and its signal and battery go into
                // vidageObject. A failed header read returns false at once with EnteteCampagneOk
                // false.
                if (lectureEntete == true)
                {
                    retTrame = LectureEnteteCampagne(support, numeroAppareil, 0, reveilRF, ref vidageObject.enteteCampagne, ref vidageObject.puissanceSignal, ref vidageObject.niveaupile);
                    if (retTrame != Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                    {
                        reveilRF = false;
                        vidageObject.EnteteCampagneOk = false;
                        retour = false;
                        return retour;
                    }
                    vidageObject.EnteteCampagneOk = true;
                }

                // An empty recording counts as a successful download with NoDatas set, and no
                // request is sent.
                if (vidageObject.enteteCampagne.NbValEnregistrement == 0)
                {
                    retour = true;
                    vidageObject.VidageTrameOk = true;
                    vidageObject.NoDatas = true;
                    return retour;
                }

                // Normal or timestamped decoding is chosen once per call from the header's
                // TypeEnregistrement.
                vidageObject.modeLectureNormal = this.ModeLectureNormalDetecte(vidageObject.enteteCampagne);
                // A new list is created for each block, so values from an earlier block are not
                // kept in vidageObject.listeValeurs.
                vidageObject.listeValeurs = new List<Module_ProtocolesUSbRf.ValeurCampagne>();
                // Index 0 to 2 of these arrays matches channels 1 to 3 and is read for each
                // decoded value.
                vidageObject.arrayUnits = new byte[3] { (byte)vidageObject.enteteCampagne.UnitV1, (byte)vidageObject.enteteCampagne.UnitV2, (byte)vidageObject.enteteCampagne.UnitV3 };
                vidageObject.arrayVirgules = new byte[3] { (byte)vidageObject.enteteCampagne.TypeDisplayV1, (byte)vidageObject.enteteCampagne.TypeDisplayV2, (byte)vidageObject.enteteCampagne.TypeDisplayV3 };
                vidageObject.arraySondes = new byte[3] { (byte)vidageObject.enteteCampagne.RefSondeV1, (byte)vidageObject.enteteCampagne.RefSondeV2, (byte)vidageObject.enteteCampagne.RefSondeV3 };


                #endregion 
                float flVersion = 1.4F;
                #region Vidage
                byte[] arrayCommandLenght = new byte[0];
                string strDate;
                if (vidageObject.dtDernierPointInDb.Value.Year == 1970 || vidageObject.dtDernierPointInDb.Value.Year > DateTime.Now.Year)
                {
                    strDate = vidageObject.dtPremierPoint.Year.ToString();
                }

                // Sends block indiceBlock together with vidageObject.dtDernierPointInDb. The frame
                // actually sent is kept in lastCmd.
                vidageObject.commandOk = CommandeVidageReseauAppareil(support, numeroAppareil, nPointsATraiter, indiceBlock, vidageObject.dtDernierPointInDb, ref arrayCommandLenght);

                vidageObject.lastCmd = arrayCommandLenght;

                // A failed request write ends the step with false before any wait or read.
                if (vidageObject.commandOk == false)
                {
                    retour = false;
                    return retour;
                }


                // One-second wait between the request and the read.
                Thread.Sleep(1000);
                // The point counter restarts at zero for every block. In normal mode the first
                // date is also re-read from each block, so point dates are counted from that
                // block's own first date.
                vidageObject.nlPointsLus = 0;

                // The timeout is the sum of two identical computations, so for USB_TO_RF it is
                // 30000 ms.
                int tmpTempsReveil = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_LectureGeneral, support, reveilRF);
                Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                // READNUM mode with length 6.
                inRead.mode = Dialog.eDialogMode.READNUM;
                // Two identical halves: 30000 ms over USB_TO_RF, 12000 ms over the jack supports
                // and 6000 ms elsewhere.
                inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_LectureGeneral, support, reveilRF) + tmpTempsReveil;
                inRead.numslave = numeroAppareil;
                inRead.length = 6;
                inRead.withclose = true;

                Dialog.DialogOutStruct retObj = new Dialog.DialogOutStruct();

                // The header's result does not stand for the block: a block that is not read ends the step
                // with false.
                retTrame = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
                // The raw reply is stored in vidageObject.bytes before any check, even when it is
                // then rejected.
                retObj = dialog.Read(inRead);
                vidageObject.bytes = retObj.bytes;

                // A failed read throws nothing here. retTrame stays COMM_ERR_UNKNOWN and the exit
                // check below marks the block as failed.
                if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
                {
                    persistlog.Debug("VR READ TRAME ANALYSE");
                    retTrame = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_LectureGeneral, retObj.bytes);
                    if (retTrame == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                    {
                        persistlog.Debug("VR READ TRAME OK");
                        vidageObject.NoDatas = false;
                        vidageObject.LectureOk = true;
                        int index = 7;
                        int nbOctet_Val = 2;
                        // The block index in bytes 7 and 8 is compared with
                        // vidageObject.indiceBlock, not with the indiceBlock argument that was
                        // sent.
                        int indicebloc = Convert.ToInt32(ConvUtils.CalculBytesToInt(retObj.bytes, index, 2));
                        // The reply must be for the block just requested, otherwise the whole
                        // download step throws.
                        if (indicebloc == vidageObject.indiceBlock)
                        {
                            index = 4;
                            vidageObject.puissanceSignal = Convert.ToInt32(retObj.bytes[index]);
                            index = 5;
                            vidageObject.niveaupile = Convert.ToInt32(retObj.bytes[index]);
                            index = 7 + nbOctet_Val;
                            // A non-zero alarm byte at offset 9 ends the step at once with true.
                            // No values are decoded and VidageTrameOk is left as it was.
                            vidageObject.alarmdetection = Convert.ToBoolean(retObj.bytes[index]);
                            // True only when the alarm byte is non-zero.
                            if (vidageObject.alarmdetection && vidageObject.alarmdetection == true)
                            {
                                retour = true;
                                return retour;
                            }
                            // A channel is active when its probe reference is non-zero. Only
                            // active channels carry 2 value bytes per point.
                            byte[] voiesActives = new byte[3] { (byte)(vidageObject.enteteCampagne.RefSondeV1 == 0 ? 0 : 1), (byte)(vidageObject.enteteCampagne.RefSondeV2 == 0 ? 0 : 1), (byte)(vidageObject.enteteCampagne.RefSondeV3 == 0 ? 0 : 1) };
                            index = 8 + nbOctet_Val;
                            // Reply layout after the 2-byte block index at 7..8: alarm flag 9,
                            // points read 10..12, points remaining 13..16, first-point date
                            // 17..24, values from 25 up to the 2-byte checksum.
                            vidageObject.nPointsLus = Convert.ToInt32(ConvUtils.CalculBytesToInt(retObj.bytes, index, 3));
                            // Remaining points: 4 bytes starting at offset 13.
                            index = 11 + nbOctet_Val;
                            vidageObject.nPointsRestants = Convert.ToInt32(ConvUtils.CalculBytesToInt(retObj.bytes, index, 4));
                            // With no points in the block nothing is decoded, and the exit check
                            // compares nbLus with zero.
                            if (vidageObject.nPointsLus > 0)
                            {
                                index = 15 + nbOctet_Val;
                                // In timestamped mode the start date is taken only from the first
                                // block, since later points are deltas added to the running
                                // dtPremierPoint.
                                if (vidageObject.modeLectureNormal == false && vidageObject.nSumValeursLus == 0)
                                {
                                    vidageObject.dtPremierPoint = ConvUtils.DateTime8octetsDeTrame(retObj.bytes, index);
                                }
                                if (vidageObject.modeLectureNormal == true )
                                {
                                    vidageObject.dtPremierPoint = ConvUtils.DateTime8octetsDeTrame(retObj.bytes, index);
                                }
                                long lDernierPoint = vidageObject.dtPremierPoint.Ticks;
                                long lPremierPoint = vidageObject.dtDernierPointInDb.Value.Ticks;

                                // Values start at offset 25 and the last 2 bytes are the checksum,
                                // so a 35-byte reply gives 35 - 2 - 25 = 8 data bytes.
                                index = 23 + nbOctet_Val;
                                int nbOctetEnteteBloc = 2;
                                byte[] arrayDatas = new byte[retObj.bytes.Length - nbOctetEnteteBloc - index];
                                Array.Copy(retObj.bytes, index, arrayDatas, 0, arrayDatas.Length);
                                index = 0;
                                // Clears the list created above, so decoding always starts from an
                                // empty list.
                                vidageObject.listeValeurs.Clear();
                                int nbOctetDatas = arrayDatas.Length;
                                DateTime dtDateDerPoint = new DateTime();
                                // Each pass consumes one point: 2 bytes per active channel, plus
                                // the 3-byte delta in timestamped mode. With two active channels
                                // in timestamped mode a point takes 7 bytes, so 14 data bytes hold
                                // 2 points.
                                while (index < arrayDatas.Length)
                                {
                                    int deltaSecondes = 0;
                                    if (vidageObject.modeLectureNormal)
                                    {
                                        // Normal mode: point n is at first date + IntervalStock1 ×
                                        // n seconds, with n counted over the whole download.
                                        // Interval 60 and n = 3 give +180 s.
                                        dtDateDerPoint = vidageObject.dtPremierPoint.Add(new TimeSpan(0, 0, vidageObject.enteteCampagne.IntervalStock1 * vidageObject.nlPointsLus));
                                    }
                                    else
                                    {
                                        // Timestamped mode: each point starts with a 3-byte delta
                                        // in seconds added cumulatively to dtPremierPoint. Deltas
                                        // 10 then 5 place points at +10 s and +15 s.
                                        deltaSecondes = ConvUtils.CalculBytesToInt(arrayDatas, index, 3);
                                        // dtPremierPoint itself moves forward with each delta.
                                        // After the block it holds the last point's date, and the
                                        // next block continues from there.
                                        vidageObject.dtPremierPoint = vidageObject.dtPremierPoint.Add(new TimeSpan(0, 0, deltaSecondes));
                                        dtDateDerPoint = vidageObject.dtPremierPoint;
                                    }
                                    long currDateTickspoint = dtDateDerPoint.Ticks;
                                    Debug.Print("Point :" + dtDateDerPoint.ToString());
                                    // The delta bytes are skipped only after the date is built, so
                                    // the channel values that follow are read from the right
                                    // offset.
                                    if (vidageObject.modeLectureNormal == false) index += 3;
                                    for (int i = 0; i < voiesActives.Length; i++)
                                    {
                                        byte b = voiesActives[i];
                                        Module_ProtocolesUSbRf.ValeurCampagne val = new Module_ProtocolesUSbRf.ValeurCampagne();
                                        // Inactive channels consume no bytes and add no value.
                                        if (b.Equals(Convert.ToByte(1)))
                                        {
                                            val.VoieActive = true;
                                            // A raw 2-byte value. Its decimal position travels
                                            // separately in virgule, taken from the header's
                                            // display type.
                                            val.Val = ConvUtils.CalculBytesToInt(arrayDatas, index, 2);
                                            val.slavenumber = numeroAppareil;
                                            val.channelnumber = i + 1;


                                            if (dtDateDerPoint.Year == 1970 || (dtDateDerPoint.Year > DateTime.Now.Year || dtDateDerPoint.Day != DateTime.Now.Day))
                                            {
                                                strDate = vidageObject.dtPremierPoint.Year.ToString();
                                            }
                                            // All active channels of one point share this date.
                                            val.dateMesure = dtDateDerPoint;
                                            val.refsonde = vidageObject.arraySondes[i];
                                            val.unite = vidageObject.arrayUnits[i];
                                            val.virgule = vidageObject.arrayVirgules[i];
                                            val.valide = true;
                                            // Unit 0 marks the value invalid, but it is still
                                            // added to the list.
                                            if (val.unite == 0)
                                            {
                                                val.valide = false;
                                            }
                                            vidageObject.listeValeurs.Add(val);
                                            index += 2;
                                            // nbLus counts decoded channel values, not points, and
                                            // the exit check compares it with the device's
                                            // nPointsLus.
                                            vidageObject.nbLus += 1;
                                        }
                                        else
                                        {
                                            strDate = "";
                                        }
                                    }
                                    // nlPointsLus is per block and drives the normal-mode dates.
                                    // nSumValeursLus is never reset in this method and stays above
                                    // zero after the first point, so timestamped mode does not
                                    // re-read the start date in later blocks.
                                    vidageObject.nlPointsLus += 1;
                                    vidageObject.nSumValeursLus += 1;
                                }//fin du while 1
                            }
                        }//Fin IndiceBlock
                        else
                        {
                            persistlog.Debug("VR READ TRAME INDICE BLOCK KO");
                            // -1001 reports a reply for another block. The finally block still
                            // closes the dialog before the exception leaves.
                            throw new DialogException("Indice block erronne", -1001);
                        }
                    }
                    else
                    {
                        persistlog.Debug("VR READ TRAME KO");
                        // -1002 reports a frame that failed VerificationTrameRecue.
                        throw new DialogException("Trame erronnee", -1002);
                    }
                }//racine

                //Le nombre de points lus doit être identique que le nombre de points à lire sinon erreur
                if (vidageObject.nbLus == vidageObject.nPointsLus && retTrame == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                {
                    persistlog.Debug("VR SORTIE OK");
                    vidageObject.NoDatas = false;
                    vidageObject.VidageTrameOk = true;
                    // nbLus is reset only on success; after a failure it carries its count into
                    // the next call.
                    vidageObject.nbLus = 0;
                }
                else
                {
                    persistlog.Debug("VR SORTIE KO");
                    vidageObject.VidageTrameOk = false;
                    // On failure the decoded values are dropped and the point count is zeroed, so
                    // the caller sees no partial block.
                    vidageObject.listeValeurs.Clear();
                    vidageObject.nPointsLus = 0;
                    vidageObject.NoDatas = false;
                }
                #endregion

            }
            catch (DialogException dex)
            {
                // Logged before rethrowing; the finally block then closes the dialog.
                persistlog.Debug("VR ERROR DialogException");
                throw dex;
            }
            catch (System.Exception ex)
            {
                persistlog.Debug("VR ERROR System.Exception");
                throw ex;
            }
            finally
            {
                // Closes the dialog on every exit, including the early returns for a failed
                // header, an empty recording, a failed request and an alarm.
                dialog.Close();

            }
            // The alarm exit returns true directly and never reaches this line.
            return vidageObject.VidageTrameOk;
        }

        /// <summary>
        /// Recording types 5 and 10 use per-point time deltas; all others use the fixed interval.
        /// </summary>
        private bool ModeLectureNormalDetecte(Module_ProtocolesUSbRf.EnteteCampagne enteteCampagne)
        {
            bool ret = true;

            // Type 5 or 10 gives false, the timestamped mode with per-point deltas. Any other
            // type, 0 included, gives true.
            if (enteteCampagne.TypeEnregistrement == 5 || enteteCampagne.TypeEnregistrement == 10)
            {
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// Commande LECTURE VALEURS IMMEDIATES = 212
        /// </summary>
        /// <param name="numeroAppareil"></param>
        /// <param name="listeValeurs"></param>
        /// <returns></returns>
        public Module_ProtocolesUSbRf.ResultatComm LectureValeursImmediates(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, ref List<Module_ProtocolesUSbRf.ValeurCampagne> listeValeurs, ref List<Module_ProtocolesUSbRf.KStockAlarme> kstockalarmList, ref int puissanceSignal, ref int niveaupile, bool needReveilRF, bool uniquementATraiter)
        {
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                byte[] buffer = new byte[7];
                byte[] data = null;
                int checksum = 0;
                // 75 bytes: 7-byte prefix, three 7-byte channel records (channel, float, unit,
                // decimals), three 15-byte alarm blocks and the 2-byte checksum, so 7 + 21 + 45 +
                // 2.
                int taille_trame = 75;
                buffer[0] = (byte)support;
                buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_ValeursImmediates;
                buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                buffer[4] = numeroAppareil;
                checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
                // Here any write result other than ErrorCode.None returns COMM_ERR_WRITE before
                // reading.
                if (!(Convert.ToInt64(Commande(buffer).retObject) == Convert.ToInt64(ErrorCode.None)))
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                    return retour;
                }
                // As in VidageReseau, two timeout computations are added together.
                int tmpTempsReveil = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_LectureGeneral, support, needReveilRF);
                Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                inRead.mode = Dialog.eDialogMode.READ;
                // Both halves depend only on the support, so the command codes passed make no
                // difference. Over USB_TO_RF the read waits 30000 ms.
                inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_ValeursImmediates, support, needReveilRF) + tmpTempsReveil;
                inRead.numslave = numeroAppareil;
                inRead.withclose = true;
                inRead.length = taille_trame;

                Dialog.DialogOutStruct retObj = new Dialog.DialogOutStruct();
                retObj = dialog.Read(inRead);

                if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
                {
                    retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_ValeursImmediates, retObj.bytes);
                    if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                    {
                        puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                        niveaupile = Convert.ToInt32(retObj.bytes[5]);
                        // Every value gets the PC's current time, not a time sent by the device.
                        DateTime dateMesure = DateTime.Now;
                        int index = 7;
                        bool[] readedChannels = { false, false, false };
                        for (int i = 1; i <= 3; i++)
                        {
                            Module_ProtocolesUSbRf.ValeurCampagne _valCampagne = new Module_ProtocolesUSbRf.ValeurCampagne();
                            _valCampagne.slavenumber = numeroAppareil;
                            // The channel number comes from the reply byte, not from the loop
                            // counter.
                            _valCampagne.channelnumber = Convert.ToInt32(retObj.bytes[index]);

                            _valCampagne.dateMesure = dateMesure;
                            index += 1;
                            // The measure is a 4-byte float, unlike the 2-byte raw values of a
                            // download.
                            _valCampagne.Val = ConvUtils.CalculFloatDeTrame(retObj.bytes, index);
                            index += 4;
                            _valCampagne.unite = Convert.ToInt32(retObj.bytes[index]);
                            _valCampagne.valide = true;
                            index += 1;
                            // A channel with unit 0 is not added to the list, and it stays
                            // unmarked in readedChannels for the alarm filter below.
                            if (_valCampagne.unite != 0)
                            {
                                readedChannels[i - 1] = true;
                                _valCampagne.virgule = Convert.ToInt32(retObj.bytes[index]);
                                // The device's decimals byte is one higher than the stored virgule
                                // value: 3 gives 2.
                                _valCampagne.virgule = _valCampagne.virgule - 1;
                                // listeValeurs is appended to, not cleared. The caller's list must
                                // already exist and keeps its earlier entries.
                                listeValeurs.Add(_valCampagne);
                            }
                            else
                            {
                                _valCampagne.valide = false;
                            }
                            // Advances past the decimals byte in both branches, so every channel
                            // record takes 7 bytes.
                            index += 1;
                        }


                        // Three alarm blocks of 15 bytes follow: 1 skipped byte, 8-byte date,
                        // status byte, float measure, unit. Status bit 0 is the state, bit 1 the
                        // threshold side, bit 2 whether the alarm is active.
                        for (int i = 1; i <= 3; i++)
                        {
                            Module_ProtocolesUSbRf.KStockAlarme alarme = new Module_ProtocolesUSbRf.KStockAlarme();
                            alarme.channelnumber = i;
                            alarme.slavenumber = numeroAppareil;
                            // The first byte of each alarm block is skipped.
                            index += 1;
                            alarme.dateAlarme = ConvUtils.DateTime8octetsDeTrame(retObj.bytes, index);
                            index += 8;
                            // BitArray index 0 is the least significant bit: status 0x05 gives
                            // state 1, threshold side 0 and active 1.
                            BitArray alarmBits = new BitArray(new byte[] { retObj.bytes[index] });
                            int alarmstatus = Convert.ToInt32(alarmBits[0]);
                            alarme.etat = (Module_ProtocolesUSbRf.EtatAlarme)Enum.ToObject(typeof(Module_ProtocolesUSbRf.EtatAlarme), alarmstatus);
                            int seuil = Convert.ToInt32(alarmBits[1]);
                            alarme.seuil = (Module_ProtocolesUSbRf.EtatSeuilAlarme)Enum.ToObject(typeof(Module_ProtocolesUSbRf.EtatSeuilAlarme), seuil);
                            int alarmactive = Convert.ToInt32(alarmBits[2]);
                            index += 1;
                            alarme.valmesure = ConvUtils.CalculFloatDeTrame(retObj.bytes, index);
                            index += 4;
                            // The unit is the last byte of the block, which keeps each block at 15
                            // bytes.
                            alarme.unite = ConvUtils.CalculBytesToInt(retObj.bytes, index, 1);
                            index += 1;

                            // With uniquementATraiter only active alarms are kept; otherwise
                            // alarms of channels that returned a value are kept.
                            if (uniquementATraiter)
                            {
                                if (alarmactive == 1)
                                {
                                    kstockalarmList.Add(alarme);
                                }
                            }
                            else
                            {
                                // Without uniquementATraiter, an alarm is kept only when its
                                // channel returned a value with a non-zero unit.
                                if (readedChannels[i - 1])
                                {
                                    kstockalarmList.Add(alarme);
                                }
                            }

                        }
                    }
                    else
                        retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_DATA;
                }
                else
                {
                    // A bad frame gives COMM_ERR_DATA and a failed read gives COMM_NO_RESPONSE. In
                    // both cases the two lists are left as they were.
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
                }


            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Closes the dialog on every exit, including the early COMM_ERR_WRITE return.
                dialog.Close();
            }
            return retour;
        }

        /// <summary>
        /// Reads and writes the public field NUMAPPAREILBASEKS, which starts at 232.
        /// </summary>
        public int NumAppareilBase { get => NUMAPPAREILBASEKS; set => NUMAPPAREILBASEKS = value; }

        /// <summary>
        /// Sends a request for nbalarmesDemandee alarms starting at indicealarme, with
        /// nbalarmesTraitees already handled. The three counts each take 2 bytes.
        /// </summary>
        public bool CommandeLectureAlarmes(Module_ProtocolesUSbRf.SupportsComm support, int numeroAppareil, int indicealarme, int nbalarmesDemandee, int nbalarmesTraitees)
        {
            bool retour = false;

            // 13 bytes: header, device, three 2-byte counts and checksum. The length field is 7.
            byte[] buffer = new byte[13];
            int checksum = 0;

            buffer[0] = (byte)support;
            buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_Ordres;
            buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
            buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
            // The cast keeps the low 8 bits, so a device number of 300 would be sent as 44.
            buffer[4] = (byte)numeroAppareil;
            byte[] indiceAlarme = new byte[2];
            // Each count is written into its own 2 bytes by ConvUtils.CopyIntegerToBytes.
            ConvUtils.CopyIntegerToBytes(ref indiceAlarme, 0, 2, indicealarme);
            buffer[5] = indiceAlarme[0];
            buffer[6] = indiceAlarme[1];
            byte[] nbAlarmesLues = new byte[2];
            ConvUtils.CopyIntegerToBytes(ref nbAlarmesLues, 0, 2, nbalarmesDemandee);
            buffer[7] = nbAlarmesLues[0];
            buffer[8] = nbAlarmesLues[1];
            byte[] nbAlarmesDeja = new byte[2];
            ConvUtils.CopyIntegerToBytes(ref nbAlarmesDeja, 0, 2, nbalarmesTraitees);
            buffer[9] = nbAlarmesDeja[0];
            buffer[10] = nbAlarmesDeja[1];
            checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
            buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
            buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);

            // No reply is read here; LectureAlarme reads it after a short pause.
            if (!(Convert.ToInt64(Commande(buffer).retObject) == Convert.ToInt64(ErrorCode.None)))
                retour = false;
            else
                retour = true;

            return retour;
        }

        /// <summary>
        /// Reads one alarm. Nothing is sent when nbAlarmes is 0 or nbAlarmesTraitees has reached
        /// it; the result is then COMM_ERR_UNKNOWN and kstockalarm keeps its previous value.
        /// </summary>
        public Module_ProtocolesUSbRf.ResultatComm LectureAlarme(Module_ProtocolesUSbRf.SupportsComm support, int numeroAppareil, int nbAlarmesTraitees, int indiceAlarme, int nbAlarmes, ref Module_ProtocolesUSbRf.KStockAlarme? kstockalarm)
        {
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_OK;
            try
            {
                // Stays COMM_ERR_UNKNOWN when nothing is sent or when the request write fails;
                // kstockalarm is then left unchanged.
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
                if (nbAlarmes > 0)
                {
                    if (nbAlarmesTraitees < nbAlarmes)
                    {
                        // Requests exactly one alarm, at indiceAlarme.
                        if (CommandeLectureAlarmes(support, numeroAppareil, indiceAlarme, 1, nbAlarmesTraitees) == true)
                        {
                            byte[] data = null;
                            // 27 bytes. The alarm record starting at byte 9 is slave, channel,
                            // 8-byte date, status, 4-byte float and unit: 16 bytes ending at 24,
                            // followed by 2 checksum bytes.
                            int nbOCTETSFORGOTPADL = 27;
                            // Pause between the request and the read.
                            Thread.Sleep(200);

                            Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                            inRead.mode = Dialog.eDialogMode.READ;
                            // The support default applies, for example 15000 ms over USB_TO_RF.
                            inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_Ordre, support, true);
                            inRead.numslave = numeroAppareil;
                            inRead.withclose = true;
                            inRead.length = nbOCTETSFORGOTPADL;
                            Dialog.DialogOutStruct retObj = dialog.Read(inRead);
                            if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
                            {
                                // The reply is verified against Lecture_Ordre, while the request
                                // was sent with Ecriture_Ordres.
                                retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_Ordre, retObj.bytes);
                                if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                                {
                                    Module_ProtocolesUSbRf.KStockAlarme alarme = new Module_ProtocolesUSbRf.KStockAlarme();
                                    // The alarm record starts at byte 9: slave, channel, 8-byte
                                    // date, status bits, float measure, unit.
                                    int index = 9;
                                    // Slave and channel come from the record, not from the
                                    // arguments.
                                    alarme.slavenumber = retObj.bytes[index];
                                    index += 1;
                                    alarme.channelnumber = retObj.bytes[index];
                                    index += 1;
                                    alarme.dateAlarme = ConvUtils.DateTime8octetsDeTrame(retObj.bytes, index);
                                    index += 8;
                                    // The same status bits as in LectureValeursImmediates, except
                                    // that the active bit 2 is not read.
                                    BitArray alarmBits = new BitArray(new byte[] { retObj.bytes[index] });
                                    int alarmstatus = Convert.ToInt32(alarmBits[0]);
                                    alarme.etat = (Module_ProtocolesUSbRf.EtatAlarme)Enum.ToObject(typeof(Module_ProtocolesUSbRf.EtatAlarme), alarmstatus);
                                    int alarmthreshold = Convert.ToInt32(alarmBits[1]);
                                    alarme.seuil = (Module_ProtocolesUSbRf.EtatSeuilAlarme)Enum.ToObject(typeof(Module_ProtocolesUSbRf.EtatSeuilAlarme), alarmthreshold);
                                    index += 1;
                                    alarme.valmesure = ConvUtils.CalculFloatDeTrame(retObj.bytes, index);
                                    index += 4;
                                    alarme.unite = ConvUtils.CalculBytesToInt(retObj.bytes, index, 1);
                                    kstockalarm = alarme;
                                }
                                else
                                {
                                    // Both failure paths clear kstockalarm to null, unlike the
                                    // cases where nothing is sent.
                                    kstockalarm = null;
                                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_DATA;
                                }
                            }
                            else
                            {
                                kstockalarm = null;
                                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
                            }
                        }

                    }

                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Also runs when nothing was sent, so the dialog is closed on every call.
                dialog.Close();

            }

            return retour;
        }
        /// <summary>
        /// Commande LECTURE nombre d'alarmes 48
        /// </summary>        
        /// <param name="numeroAppareil">numero de l'appareil</param>
        /// <param name="nbAlarmes">Nombre d'alarmes</param>        
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm LectureNombreAlarmes(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, ref int nbAlarmes)
        {
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_OK;
            retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                byte[] buffer = new byte[7];
                // A 9-byte reply, with the alarm count as 2 bytes at offsets 5 and 6.
                int nbOCTETSFORGOTPADL = 9;
                int checksum = 0;
                buffer[0] = (byte)support;
                // The request is sent with Lecture_Ordres, and the reply is verified with the same
                // code.
                buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_Ordres;
                buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                buffer[4] = numeroAppareil;
                checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
                // Any write result other than ErrorCode.None returns COMM_ERR_WRITE; the finally
                // block still closes the dialog.
                if (!(Convert.ToInt64(Commande(buffer).retObject) == Convert.ToInt64(ErrorCode.None)))
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                    return retour;
                }

                byte[] data = new byte[0];
                Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
                inRead.mode = Dialog.eDialogMode.READ;
                // The timeout uses Lecture_Ordre with firstTime true, which still gives only the
                // support default.
                inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_Ordre, support, true);
                inRead.numslave = numeroAppareil;
                inRead.withclose = true;
                inRead.length = nbOCTETSFORGOTPADL;
                Dialog.DialogOutStruct retObj = dialog.Read(inRead);

                if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
                {
                    retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Lecture_Ordres, retObj.bytes);
                    if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                    {
                        byte[] array = new byte[2];
                        // Copies bytes 5 and 6 and decodes them as one 2-byte integer.
                        Array.Copy(retObj.bytes, 5, array, 0, 2);
                        nbAlarmes = ConvUtils.CalculBytesToInt(array, 0, 2);
                        retour = Module_ProtocolesUSbRf.ResultatComm.COMM_OK;
                    }
                    else
                    {
                        // -1 marks a reply that failed the frame check. After a failed read
                        // nbAlarmes keeps the caller's value.
                        nbAlarmes = -1;
                    }
                }
                else
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                dialog.Close();

            }


            return retour;

        }
        /// <summary>
        /// Commande alarme active/init 65
        /// </summary>        
        /// <param name="numeroAppareil">numero de l'appareil</param>
        /// <param name="alarmeActive">Activation ou non de l'alarme</param>        
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm PiloterEtatAppareilAlarme(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, bool alarmeActive, ref int puissanceSignal)
        {
            // 8 bytes: header, device, alarm state and checksum. The length field is 2.
            byte[] buffer = new byte[8];
            byte[] data = null;
            int checksum = 0;
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            int nbOCTETSFORGOTPADL = 9;
            buffer[0] = (byte)support;
            buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Config_Alarme;
            buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
            buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
            buffer[4] = numeroAppareil;
            // 0x01 when alarmeActive is true, 0x00 otherwise.
            if (alarmeActive == true)
            {
                buffer[5] = 0x01;
            }
            else
            {
                buffer[5] = 0x00;
            }
            checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
            buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
            buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
            if (!(Convert.ToInt64(Commande(buffer).retObject) == Convert.ToInt64(ErrorCode.None)))
            {
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                return retour;
            }

            data = new byte[0];

            Dialog.DialogReadInStruct inRead = new Dialog.DialogReadInStruct();
            inRead.mode = Dialog.eDialogMode.READ;
            // The support default applies whatever the command, for example 3000 ms over
            // USB_TO_RS232.
            inRead.timeout = CommUSBRFTempsReveil(Module_ProtocolesUSbRf.CodesCommandesRF.Config_Alarme, support, true);
            inRead.numslave = numeroAppareil;
            inRead.withclose = true;
            inRead.length = nbOCTETSFORGOTPADL;
            Dialog.DialogOutStruct retObj = dialog.Read(inRead);

            if (Convert.ToInt64(retObj.retObject) == Convert.ToInt64(ErrorCode.None) && !Module_ProtocolesUSbRf.WriteErrorOccured)
            {
                retour = Module_ProtocolesUSbRf.VerificationTrameRecue((byte)support, (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Config_Alarme, retObj.bytes);
                if (retour == Module_ProtocolesUSbRf.ResultatComm.COMM_OK)
                {
                    // Only signal strength is returned. It is set to 0 when the frame check fails
                    // and left unchanged when the read fails.
                    puissanceSignal = Convert.ToInt32(retObj.bytes[4]);
                }
                else
                    puissanceSignal = 0;
            }
            else
            {
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_NO_RESPONSE;
            }
            // There is no finally block here, so the dialog stays open after this command.
            return retour;



        }
        /// <summary>
        /// Commande Reset Base 15
        /// </summary>       
        public Module_ProtocolesUSbRf.ResultatComm ResetBase(int tempsReset)
        {
            // The result is set only on a write error. Any other write outcome returns
            // COMM_ERR_UNKNOWN, and no reply is read.
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            try
            {
                byte[] buffer = new byte[7];
                int checksum = 0;
                // Support byte 0xFF and command 0x0F are fixed here instead of coming from the
                // enums.
                buffer[0] = 0xFF;
                buffer[1] = 0x0F;
                buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
                buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
                // The payload is a single zero byte, giving the 7-byte frame with length field 1.
                buffer[4] = 0;

                checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
                buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
                buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
                // Other write failures fall through and still return COMM_ERR_UNKNOWN, after the
                // sleep.
                if (Convert.ToInt64(Commande(buffer).retObject) == CODE_ERREUR_ECRITURE)
                {
                    retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                    // This return passes through the finally block, which closes the dialog, and
                    // skips the sleep below.
                    return retour;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs before the sleep, so the dialog is already closed while the caller waits.
                dialog.Close();
            }

            // Blocks the caller for tempsReset milliseconds after the dialog is closed. This also
            // happens when the write failed.
            Thread.Sleep(tempsReset);
            return retour;
        }

        #endregion

        #region Methodes perso

        /// <summary>
        /// Commande ECRITURE DE MEMOIRE = 161
        /// </summary>
        /// <param name="numeroAppareil">Numero de l'appareil</param>
        /// <param name="adresseDepart">Adresse de départ de l'écriture en mémoire</param>
        /// <param name="tabOctets">Tableau des octets à sauver</param>
        /// <returns>Id OK ou Non</returns>
        public Module_ProtocolesUSbRf.ResultatComm EcritureMemoire(Module_ProtocolesUSbRf.SupportsComm support, byte numeroAppareil, int adresseDepart, byte[] tabOctets,
                                                                    ref int puissanceSignal, ref int niveauPile)
        {
            //Trame envoyée:
            //1) Support appelé
            //2) 161 Code fonction (0xA1)
            //3) Longueur message        2 octets
            //4) Numéro de l'appareil
            //5) Adresse de départ en mémoire Trois octets
            //6) Nombre d'octets à écrire 2 octets
            //7) Tableau des données               
            byte[] buffer = new byte[12 + tabOctets.Length];
            int checksum = 0;
            Module_ProtocolesUSbRf.ResultatComm retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_UNKNOWN;
            // The frame is 12 bytes plus the data length: 4 header bytes, device, 3 address bytes,
            // 2 count bytes, the data and 2 checksum bytes. 16 data bytes give 28 bytes with
            // length field 22.
            buffer[0] = (byte)support;
            buffer[1] = (byte)Module_ProtocolesUSbRf.CodesCommandesRF.Ecriture_Memoire;
            buffer[2] = Convert.ToByte((buffer.Length - 6) / 256);
            buffer[3] = Convert.ToByte((buffer.Length - 6) % 256);
            buffer[4] = numeroAppareil;
            // The start address is 3 bytes big-endian and must be below 16777216: 0x012345 gives
            // 0x01, 0x23, 0x45.
            buffer[5] = Convert.ToByte(adresseDepart / 65536);
            buffer[6] = Convert.ToByte((adresseDepart % 65536) / 256);
            buffer[7] = Convert.ToByte((adresseDepart % 65536) % 256);
            // tabOctets must be shorter than 65536 bytes, and the whole frame (length field = 6 +
            // tabOctets.Length) must also fit 16 bits.
            buffer[8] = Convert.ToByte(tabOctets.Length / 256);
            buffer[9] = Convert.ToByte(tabOctets.Length % 256);
            // Data bytes start at offset 10, right after the count.
            for (int i = 0; i <= tabOctets.Length - 1; i++)
            {
                buffer[10 + i] = tabOctets[i];
            }
            checksum = Module_ProtocolesUSbRf.CalculCheckSum(buffer);
            buffer[buffer.Length - 2] = Convert.ToByte(checksum / 256);
            buffer[buffer.Length - 1] = Convert.ToByte(checksum % 256);
            // Any result other than ErrorCode.None is reported as COMM_ERR_WRITE.
            if (Convert.ToInt64(Commande(buffer).retObject) != Convert.ToInt64(ErrorCode.None))
            {
                retour = Module_ProtocolesUSbRf.ResultatComm.COMM_ERR_WRITE;
                return retour;
            }
            // COMM_OK means only that the write succeeded. No reply is read, so puissanceSignal
            // and niveauPile stay as the caller passed them.
            retour = Module_ProtocolesUSbRf.ResultatComm.COMM_OK;
            return retour;

        }
        #endregion
        public void Dispose()
        {
            // The instance cannot be used after this, since dialog is set to null.
            dialog.Dispose();
            // A second Dispose call finds dialog null and throws NullReferenceException.
            dialog = null;
        }
    }
}
