using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOFT_ACTIONS;
using SOFT_ACTIONS.MBUS.IDENTIFICATION;
using SOFT_ACTIONS.TCPIP.IDENTIFICATION;
using SOFT_ACTIONS.USBRF.IDENTIFICATION;
using SOFT_BUSINESS;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_BUSINESS.Classes.Protocoles;
using SOFT_BUSINESS.Protocoles;
using SOFT_DIALOG;
using Tests.SOFTBUSINESS;
using Tests.SOFTDIALOG;
using Xunit;

namespace Tests.SOFTBUSINESS_DEVICES
{
    /// <summary>
    /// The device stand-in with the stations of stations.txt: PF2004 slave 1, PF2013 slave 4 and ADAM slave 3 on the
    /// serial pty, the PF2013 slave 2 over Modbus TCP, the Kistock RF logger 5 behind the USB base.
    /// </summary>
    public class BancStations : IDisposable
    {
        /// <summary>
        /// Started once for the test class from stations.txt in the output folder, and stopped by
        /// Dispose.
        /// </summary>
        public readonly BancAppareil Banc = new BancAppareil(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SOFTBUSINESS_DEVICES", "stations.txt")));

        /// <summary>
        /// Called by xUnit after the last test of the class.
        /// </summary>
        public void Dispose()
        {
            Banc.Dispose();
        }
    }

    public class DevicesTests : IClassFixture<Supervision>, IClassFixture<BancStations>
    {
        private readonly Supervision s;
        private readonly BancAppareil banc;

        public DevicesTests(Supervision supervision, BancStations stations)
        {
            s = supervision;
            banc = stations.Banc;
        }

        /// <summary>
        /// Fills and closes the first shown form of type T once the modal loop of ShowDialog runs.
        /// </summary>
        private static void Piloter<T>(Action<T> remplir) where T : Form
        {
            // A Windows Forms timer, so Tick runs on the UI thread and keeps firing inside the
            // modal loop of ShowDialog; it polls every 50 ms.
            Timer minuterie = new Timer() { Interval = 50 };
            minuterie.Tick += (o, e) =>
            {
                // Only a visible form of type T is taken, so the form is filled once it is
                // actually shown.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped before remplir runs, so the handler fills the form once even though
                // remplir closes it by clicking OK.
                minuterie.Stop();
                remplir(f);
            };
            // Must be started before the call that shows the dialog, since ShowDialog blocks until
            // the form closes.
            minuterie.Start();
        }

        /// <summary>
        /// Reads one cycle from the device into new lists, with MESURE and GLOBAL, a log and an
        /// empty acquisition, and asserts that the read succeeded.
        /// </summary>
        private void Lire(DeviceNornerenMBus appareil, out List<Mesure> mesures, out List<Alarm> alarmes)
        {
            mesures = new List<Mesure>();
            alarmes = new List<Alarm>();
            Assert.True(appareil.ReadValues(DateTime.Now, SlaveOrder.Capteurkimo, s.Business.DatabaseGlobal, s.Business.Database,
                new Log(s.Business.Database, s.Ressources), new Acquisition(), ref mesures, ref alarmes));
        }

        [Fact]
        public void serie_identification_et_valeurs()
        {
            Piloter<MBUS_IdentificationForm>(f => { f.nudPortCom.Value = banc.NumCom; f.btnOk.PerformClick(); });
            // DoAction shows the identification form and returns its properties, which OpenDialog
            // uses to open the serial link.
            object proprietes = s.Business.DoAction("MODBUS", ExecActions.eActions.IdentificationForm, null);
            Assert.True(s.Business.OpenDialog("MODBUS", proprietes));
            try
            {
                // NewDevice binds the device to the dialog just opened.
                DeviceNornerenMBus pf2004 = (DeviceNornerenMBus)s.Business.NewDevice(Dialog.eDialogType.modbus, new DeviceNornerenMBus());
                object retour = null;
                // Identifying slave 1 fills code, number (a long), serial, version, channels and
                // alarm settings.
                Assert.True(pf2004.DeviceIdentification(1, ref retour));
                Assert.Equal(new object[] { "NORNEREN_300", 1L, "12345678", "2.15" }, new object[] { pf2004.Code, pf2004.Number, pf2004.SerialNumber, pf2004.Version });
                Assert.Equal(new[] { "U1", "U3" }, pf2004.Channels.Select(c => c.UniteCode));
                Assert.Equal(4, pf2004.AlarmConfigList.Count);
                Lire(pf2004, out List<Mesure> mesures, out List<Alarm> alarmes);
                // Values come back in channel order.
                Assert.Equal(new[] { 23.5f, 45.6f }, mesures.Select(m => m.Valeur));
                Assert.Equal(Alarm.eAlarmState.Alarm, alarmes.Single().Etat);
                // the TH300's values written to an ATE300 display: it shows their units and stays numeric
                DeviceNornerenMBus ate = (DeviceNornerenMBus)s.Business.NewDevice(Dialog.eDialogType.modbus, new DeviceNornerenMBus());
                // Slave 6 is identified again after the write, so the display's new mode and units
                // are read back from the device.
                Assert.True(ate.DeviceIdentification(6, ref retour));
                Assert.True(ate.WriteCapteur_NumericAfficheurValues(s.Business.DatabaseGlobal, mesures, pf2004));
                Assert.True(ate.DeviceIdentification(6, ref retour));
                Assert.Equal(new object[] { "NORNEREN_ATE300", AfficheurMode.Numeric, "U1", "U3" }, new object[] { ate.Code, ate.AfficheurMode }.Concat(ate.Channels.Where(c => c.Enabled).Select(c => c.UniteCode)));

                DeviceNornerenMBus pf2013 = (DeviceNornerenMBus)s.Business.NewDevice(Dialog.eDialogType.modbus, new DeviceNornerenMBus());
                // Device2013 tells the 2013 generation apart from the PF2004 read above.
                Assert.True(pf2013.DeviceIdentification(4, ref retour));
                Assert.Equal(new object[] { "NORNEREN_CA310", true, "TB 13.07.00001", "1.25" }, new object[] { pf2013.Code, pf2013.Device2013, pf2013.SerialNumber, pf2013.Version });
                Lire(pf2013, out List<Mesure> lues, out alarmes);
                Assert.Equal(new[] { 21.5f, 55f }, lues.Select(m => m.Valeur));
                // the TH300's values shown by the CA310 display: it reads them back with their units and digits
                Assert.True(pf2013.WriteCapteur_NumericAfficheurValues(s.Business.DatabaseGlobal, mesures, pf2013));
                Assert.True(pf2013.DeviceIdentification(4, ref retour));
                Lire(pf2013, out lues, out alarmes);
                // Compared as value, unit and precision triples, in channel order.
                Assert.Equal(mesures.SelectMany(m => new object[] { m.Valeur, m.UniteCode, m.Precision }), lues.SelectMany(m => new object[] { m.Valeur, m.UniteCode, m.Precision }));
                // a channel with no measure this cycle keeps its slot: the next channel's value is shown on its own
                Assert.True(pf2013.WriteCapteur_NumericAfficheurValues(s.Business.DatabaseGlobal, mesures.Skip(1).ToList(), pf2013));
                Assert.True(pf2013.DeviceIdentification(4, ref retour));
                Lire(pf2013, out lues, out alarmes);
                // Only one measure is read back, and it keeps the second channel's number.
                Assert.Equal(new object[] { mesures[1].NumChannel, mesures[1].Valeur, mesures[1].UniteCode, mesures[1].Precision }, lues.SelectMany(m => new object[] { m.NumChannel, m.Valeur, m.UniteCode, m.Precision }));

                DeviceAdamMBus adam = (DeviceAdamMBus)s.Business.NewDevice(Dialog.eDialogType.modbus, new DeviceAdamMBus());
                // The ADAM module on slave 3 has 8 channels.
                Assert.True(adam.DeviceIdentification(3, ref retour));
                Assert.Equal(new object[] { "ADAM_4017", 8 }, new object[] { adam.Code, adam.Channels.Count });
            }
            finally
            {
                s.Business.CloseDialog();
            }
        }

        [Fact]
        public void tcp_identification_et_valeurs()
        {
            Piloter<TCPIP_IdentificationForm>(f => { f.txtIpAdress.Text = "127.0.0.1"; f.nudPort.Value = banc.PortTcp; f.btnOk.PerformClick(); });
            object proprietes = s.Business.DoAction("TCP MODBUS", ExecActions.eActions.IdentificationForm, null);
            Assert.Equal("127.0.0.1", ((TcpIpIdentificationProperties)proprietes).CurrentIpAdress);
            Assert.True(s.Business.OpenDialog("TCP MODBUS", proprietes));
            try
            {
                // For TCP, NewDevice is passed null instead of a device object.
                DeviceNornerenMBus pf2013 = (DeviceNornerenMBus)s.Business.NewDevice(Dialog.eDialogType.tcpmodbus, null);
                object retour = null;
                // Over TCP the device is identified by its IP address rather than a slave number.
                Assert.True(pf2013.DeviceIdentification("127.0.0.1", ref retour));
                Assert.Equal(new object[] { "NORNEREN_TH310", 2L, "TB 13.07.00001", "1.25" }, new object[] { pf2013.Code, pf2013.Number, pf2013.SerialNumber, pf2013.Version });
                Assert.Equal(new[] { "U1", "U3" }, pf2013.Channels.Where(c => c.Enabled).Select(c => c.UniteCode));
                Lire(pf2013, out List<Mesure> mesures, out List<Alarm> alarmes);
                Assert.Equal(new[] { 21.5f, 55f }, mesures.Select(m => m.Valeur));
                // Its single alarm is on channel 1.
                Assert.Equal(1, alarmes.Single().Numchannel);
            }
            finally
            {
                s.Business.CloseDialog();
            }
        }

        [Fact]
        public void usbrf_identification_et_valeurs()
        {
            // Logger number 5 is typed into the form.
            Piloter<USBRF_IdentificationForm>(f => { f.nudNumero.Value = 5; f.btnOk.PerformClick(); });
            // The number returned by the form is used both to open the RF dialog and to identify
            // the logger.
            object numero = s.Business.DoAction("RADIO FREQUENCE", ExecActions.eActions.IdentificationForm, null);
            Assert.True(s.Business.OpenDialog("RADIO FREQUENCE", numero));
            DeviceNornerenKistockUsbRf kistock = (DeviceNornerenKistockUsbRf)s.Business.NewDevice(Dialog.eDialogType.radiofrequence, null);
            object retour = null;
            Assert.True(kistock.DeviceIdentification(numero, ref retour));
            Assert.Equal(new object[] { "Kistock RF 3 voies", 5L, "12.03.0258", "1.5" }, new object[] { kistock.Name, kistock.Number, kistock.SerialNumber, kistock.Version });
            Assert.Equal(new[] { "U1", "U3" }, kistock.Channels.Select(c => c.UniteCode));
            List<Mesure> mesures = new List<Mesure>();
            List<Alarm> alarmes = new List<Alarm>();
            // Unlike the Modbus devices, ReadValues here takes no database or log.
            Assert.True(kistock.ReadValues(DateTime.Now, new Acquisition(), ref mesures, ref alarmes));
            Assert.Equal(new[] { 20.25f, 65.5f }, mesures.Select(m => m.Valeur));
            // One alarm per channel: the first is in alarm and the second is normal.
            Assert.Equal(new[] { Alarm.eAlarmState.Alarm, Alarm.eAlarmState.Normal }, alarmes.Select(a => a.Etat).ToArray());

            // the recorded campaigns of loggers 5 and 9 downloaded (header, then values), stored as measures and found
            DeviceProtocoleNornerenKistockUsbRf protocole = new DeviceProtocoleNornerenKistockUsbRf();
            decimal id = 0;
            foreach (byte n in new byte[] { 5, 9 })
            {
                Module_ProtocolesUSbRf.VidageObject vidage = new Module_ProtocolesUSbRf.VidageObject { dtDernierPointInDb = new DateTime(1970, 1, 1) };
                // A network download of logger n over USB_TO_RF that fills vidage with the
                // campaign header and its list of values.
                Assert.True(protocole.VidageReseau(Module_ProtocolesUSbRf.SupportsComm.USB_TO_RF, n, 100, true, false, 0, new Log(s.Business.Database, s.Ressources), ref vidage));
                Assert.Equal(n == 5 ? "Salle1" : "Salle2", vidage.enteteCampagne.NomCampagne);
                foreach (Module_ProtocolesUSbRf.ValeurCampagne v in vidage.listeValeurs)
                    Assert.True(s.Business.AddMesure("KISTOCK_RF", v.channelnumber, n, v.dateMesure, v.Val, v.Val, false, "", 0, "", "U" + v.unite, "", v.refsonde, v.virgule, false, 0, ref id));
            }
            // Each row is formatted as slave/channel HH:mm value and the list is sorted, so the
            // order rows come back in does not matter.
            Assert.Equal(new[] { "5/1 08:00 2025", "5/1 08:01 2050", "5/1 08:02 2075", "5/2 08:00 6550", "5/2 08:01 6500", "5/2 08:02 6450", "9/1 09:00 185", "9/1 09:10 190" },
                s.Business.SearchMesures(new DateTime(2026, 1, 10), new DateTime(2026, 1, 11), "MES_AP_CODE = 'KISTOCK_RF'").Rows.Cast<System.Data.DataRow>()
                .Select(r => $"{r["MES_NUMSLAVE"]}/{r["MES_NUMCHANNEL"]} {r["MES_ACQUIRE"]:HH:mm} {r["MES_VALEUR"]}").OrderBy(t => t));
        }

        [Fact]
        public void choix_des_protocoles_de_la_base_protocole_actif_verrouille()
        {
            // "Tous" checked then unchecked: the device's active protocol (P2) stays checked; with MODBUS (P0) checked, OK returns both.
            int nombre = 0;
            Piloter<ChooseDeviceType_Form>(f =>
            {
                // Controls are looked up by name through every nested container.
                ListView liste = f.Controls.Find("lvwDeviceTypeList", true).OfType<ListView>().Single();
                nombre = liste.Items.Count;
                CheckBox tous = f.Controls.Find("chkSelectAll", true).OfType<CheckBox>().Single();
                tous.Checked = true;
                tous.Checked = false;
                liste.Items[0].Checked = true;
                f.Controls.Find("btnOk", true).OfType<Button>().Single().PerformClick();
            });
            // The key string passed to DoAction names P2 as the device's active protocol.
            List<Protocole> choisis = (List<Protocole>)s.Business.DoAction("PF;0;P2;1", ExecActions.eActions.ChoixProtocolForm, null);
            Assert.Equal(3, nombre);
            Assert.Equal(new[] { "P0", "P2" }, choisis.Select(p => p.Key));
        }

        [Fact]
        public void Tcp_version_sans_option_et_reponse_de_l_ecriture_lue()
        {
            Dialog dialog = new Dialog(new List<byte[]>() { new byte[] { 127, 0, 0, 1 } }, banc.PortTcp);
            DeviceProtocoleNornerenMBusTcpIp protocole = new DeviceProtocoleNornerenMBusTcpIp(dialog);
            try
            {
                int esclave = 0, domaine = 0;
                bool b = false;
                string version = "", code = "";
                eGammePf2013 gamme = eGammePf2013.Init;
                // An empty option list; the identification still reads the version.
                Assert.Equal(Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK, protocole.IdentificationAppareil(null, new List<DeviceOption>(), ref esclave,
                    ref b, ref b, ref b, ref b, ref b, ref b, ref b, ref b, ref version, ref domaine, ref gamme, ref code));
                Assert.Equal("1.25", version);

                // an identification reply to the broadcast (0xC6): code at 5, version at 17, build at 21
                byte[] trame = { 0, 26, 0, 0xC6, 0, 0x41, 0x33, 0x86, 0x60, 0, 0, 0, 1, 0, 0, 0, 0, 0x40, 0x20, 0, 0, 0, 5, 0, 2, 0xA0 };
                InfosIdentificationByBroadcast infos = null;
                Assert.Equal(Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK, protocole.DecodeLectureIdentificationByBroadcast(trame, ref infos));
                Assert.Equal(new object[] { 0x41338660, 2.5f, 5 }, new object[] { infos.codeProduit, infos.versionSoft, infos.build });

                // Bytes {0, 7} are written at address 7100 of station 2, and reading that address
                // back as an 8-bit value gives 7.
                Assert.Equal(Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK, protocole.WriteCapteur_NumericCA310Values(2, 7100, new byte[] { 0, 7 }));
                int valeur = 0;
                Assert.Equal(Module_ProtocolesNornerenMBus.ResultatComm.COMM_OK, protocole.ReadCapteurU8(2, 7100, ref valeur));
                Assert.Equal(7, valeur);
            }
            finally
            {
                // Closed in finally so the TCP connection is released even if an assertion fails.
                dialog.Close();
            }
        }
    }
}
