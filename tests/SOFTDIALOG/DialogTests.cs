using System;
using System.Collections.Generic;
using System.Linq;
using LibUsbDotNet.Main;
using SOFT_DIALOG;
using SOFT_DIALOG.MBUS;
using Xunit;

namespace Tests.SOFTDIALOG
{
    /// <summary>
    /// IClassFixture makes xunit create one BancAppareil for all tests in this class and dispose it
    /// after the last one.
    /// </summary>
    public class DialogTests : IClassFixture<BancAppareil>
    {
        private readonly BancAppareil banc;
        // Modbus RTU request: slave 1, read 2 holding registers from 0 (with its CRC).
        private static readonly byte[] LIRE_2_REGISTRES = { 1, 3, 0, 0, 0, 2, 0xC4, 0x0B };

        public DialogTests(BancAppareil banc) { this.banc = banc; }

        [Fact]
        public void ModbusRtu_serie_ecrit_et_relit_registres_et_bobines()
        {
            // 115200 bauds: no longer narrowed to a negative short.
            using (Dialog dialog = new Dialog(banc.NumCom, 115200))
            {
                Assert.True(dialog.Open());
                // Writes two registers at address 10 on slave 1 from four bytes, two bytes per
                // register.
                Dialog.DialogWriteInStruct ecr = new Dialog.DialogWriteInStruct { numslave = 1, adresse = 10, nbvalues = 2, timeout = 1000, mode = Dialog.eDialogMode.MBus_Write_Registers, bytes = new byte[] { 0x12, 0x34, 0x56, 0x78 } };
                Assert.True((bool)dialog.Write(ecr).retObject);
                Dialog.DialogOutStruct lu = dialog.Read(new Dialog.DialogReadInStruct { numslave = 1, adresse = 10, length = 2, timeout = 1000, mode = Dialog.eDialogMode.MBus_Read_HoldingRegistersBytes });
                // The reply starts with slave 1, function 3 and byte count 4, followed by the
                // data. Take(7) leaves out the trailing CRC.
                Assert.Equal(new byte[] { 1, 3, 4, 0x12, 0x34, 0x56, 0x78 }, lu.bytes.Take(7));

                // Function 15 with 4 coils: the reply is 8 bytes whatever the number of coils.
                ecr = new Dialog.DialogWriteInStruct { numslave = 1, adresse = 0, nbvalues = 4, timeout = 1000, mode = Dialog.eDialogMode.MBus_ForceMultipleCoils, bytes = new byte[] { 0x0B } };
                Assert.True((bool)dialog.Write(ecr).retObject);
                lu = dialog.Read(new Dialog.DialogReadInStruct { numslave = 1, adresse = 0, length = 4, timeout = 1000, mode = Dialog.eDialogMode.MBus_Read_CoilStatus });
                Assert.True((bool)lu.retObject);
                // Byte 3 of the reply is the first data byte, after the slave, function and byte
                // count.
                Assert.Equal(0x0B, lu.trame[3]);
            }
        }

        [Fact]
        public void ModbusRtu_serie_lecture_brute_rend_la_trame_et_esclave_absent_rend_faux()
        {
            using (Dialog dialog = new Dialog(banc.NumCom, 19200))
            {
                // Sends the prebuilt RTU frame as is; the raw read that follows returns the reply
                // as a string.
                dialog.Write(new Dialog.DialogWriteInStruct { mode = Dialog.eDialogMode.MBus_Write, bytes = LIRE_2_REGISTRES });
                Dialog.DialogOutStruct lu = dialog.Read(new Dialog.DialogReadInStruct { timeout = 1000, mode = Dialog.eDialogMode.MBus_Read });
                Assert.True((bool)lu.retObject);
                Assert.Equal("\x01\x03\x04\x01\x02\x03\x04", lu.trame.Substring(0, 7));

                lu = dialog.Read(new Dialog.DialogReadInStruct { numslave = 9, length = 1, timeout = 300, mode = Dialog.eDialogMode.MBus_Read_HoldingRegistersTrame });
                Assert.False((bool)lu.retObject);
            }
            // the same link closed, then opened again
            using (MBusDialog.Modbus liaison = new MBusDialog.Modbus(MBusDialog.type_Communication.Serie, banc.NumCom, 19200))
            {
                Assert.True(liaison.OuvrirComm());
                liaison.FermerComm();
                // Checks that the link can be opened again after being closed.
                Assert.True(liaison.OuvrirComm());
                // a slave that does not answer: the write fails and the read is empty
                liaison.ReadTimeout = 300;
                Assert.False(liaison.EcrireUnRegistre(9, 0, new byte[] { 0, 1 }));
                Assert.Equal("", liaison.ReadInputRegisters(9, 0, 1));
            }
        }

        [Fact]
        public void ModbusTcp_ecrit_puis_relit_des_registres()
        {
            using (Dialog dialog = new Dialog(new List<byte[]> { new byte[] { 127, 0, 0, 1 } }, banc.PortTcp))
            {
                // MBAP header with transaction 1 and length 9 (unit 1 plus an 8-byte PDU), then
                // function 0x10 writing one register at address 20 with value 0xABCD.
                Dialog.DialogWriteInStruct ecr = new Dialog.DialogWriteInStruct { mode = Dialog.eDialogMode.WRITE_TCPIP, timeout = 1000, bytes = new byte[] { 0, 1, 0, 0, 0, 9, 1, 0x10, 0, 20, 0, 1, 2, 0xAB, 0xCD } };
                Assert.True((bool)dialog.Write(ecr).retObject);
                // Reads the reply to the write.
                Assert.True((bool)dialog.Read(new Dialog.DialogReadInStruct { numslave = 1, mode = Dialog.eDialogMode.READ_TCPIP }).retObject);
                ecr.bytes = new byte[] { 0, 2, 0, 0, 0, 6, 1, 3, 0, 20, 0, 1 };
                Assert.True((bool)dialog.Write(ecr).retObject);
                Dialog.DialogOutStruct lu = dialog.Read(new Dialog.DialogReadInStruct { numslave = 1, mode = Dialog.eDialogMode.READ_TCPIP });
                // The reply echoes transaction 2, and its length of 5 counts the unit, function,
                // byte count and two data bytes.
                Assert.Equal(new byte[] { 0, 2, 0, 0, 0, 5, 1, 3, 2, 0xAB, 0xCD }, lu.bytes);
            }
        }

        [Fact]
        public void Tcp_sans_appareil_ecrit_faux()
        {
            using (Dialog dialog = new Dialog(new List<byte[]> { new byte[] { 127, 0, 0, 1 } }, banc.PortUsb + 1))
                Assert.False((bool)dialog.Write(new Dialog.DialogWriteInStruct { mode = Dialog.eDialogMode.WRITE_TCPIP, bytes = new byte[] { 0 } }).retObject);
        }

        [Fact]
        public void Usb_ecrit_puis_lit_la_reponse_de_l_appareil()
        {
            using (Dialog dialog = new Dialog(Dialog.eDialogType.USBDIALOG))
            {
                Assert.Equal(ErrorCode.None, dialog.Write(new Dialog.DialogWriteInStruct { mode = Dialog.eDialogMode.WRITE, timeout = 1000, bytes = LIRE_2_REGISTRES }).retObject);
                // A length of 9 covers 3 header bytes, 4 data bytes and a 2-byte CRC.
                Dialog.DialogOutStruct lu = dialog.Read(new Dialog.DialogReadInStruct { numslave = 1, length = 9, timeout = 2000, mode = Dialog.eDialogMode.READ, withclose = true });
                Assert.Equal(ErrorCode.None, lu.retObject);
                Assert.True(CRC16.VerifCRC16(lu.bytes));
                Assert.Equal(new byte[] { 1, 3, 4, 1, 2, 3, 4 }, lu.bytes.Take(7));
            }
        }

        [Fact]
        public void Usb_mode_d_ecriture_inconnu_et_delai_depasse_sont_des_erreurs()
        {
            using (Dialog dialog = new Dialog(Dialog.eDialogType.USBDIALOG))
            {
                object retour = dialog.Write(new Dialog.DialogWriteInStruct { mode = Dialog.eDialogMode.READ, bytes = LIRE_2_REGISTRES }).retObject;
                // Both values go through Int64 because retObject is compared with an ErrorCode
                // whatever type the call returns.
                Assert.NotEqual(Convert.ToInt64(ErrorCode.None), Convert.ToInt64(retour));
                // The failed write sent nothing, so the read runs out its 300 ms and throws.
                DialogException e = Assert.Throws<DialogException>(() => dialog.Read(new Dialog.DialogReadInStruct { numslave = 1, length = 9, timeout = 300, mode = Dialog.eDialogMode.READ }));
                Assert.Equal(-116, e.Returncode);
            }
        }
    }
}
