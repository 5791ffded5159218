/*
 * Exercises Business through its public API against the shared Supervision fixture, which holds
 * the freshly created MESURE database on the loopback PostgreSQL server and the copied GLOBAL
 * base. xUnit builds the fixture once for the class, hands it to every test and disposes it after
 * the last one. Most tests go through the fixture's single Business, so rows written by one test
 * stay visible to the others. Tests keep apart by their own slave numbers (7 for measures, 9 for
 * alarms), users ("operateur B4" to "B6"), keys and names ("B7", "Vue B7", "B10"), and by time
 * windows that open one second before each test starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SOFT_BUSINESS;
using SOFT_BUSINESS.Classes;
using Xunit;

namespace Tests.SOFTBUSINESS
{
    // Business through its public API, on PostgreSQL (MESURE) and the GLOBAL stand-in.
    public class BusinessTests : IClassFixture<Supervision>
    {
        /// <summary>
        /// The fixture itself, kept for its AppConfiguration, Ressources and Dossier folder.
        /// </summary>
        private readonly Supervision s;
        /// <summary>
        /// The fixture's Business, shared by the tests that use this field.
        /// </summary>
        private readonly Business business;

        /// <summary>
        /// xUnit passes in the class fixture, built once per test class.
        /// </summary>
        public BusinessTests(Supervision supervision)
        {
            s = supervision;
            business = supervision.Business;
        }

        [Fact]
        public void bases_semaines_versions()
        {
            // A Business of its own, built from the same AppConfiguration as the shared one.
            Business b = new Business(s.Configuration);
            // The current week schema was created by the fixture through
            // fc_mesure_WeekSchemaCreate(current_date); its name is "s" followed by six digits.
            Assert.Matches("^s[0-9]{6}$", b.Database.Week);
            // ExistWeek returns the name of the week schema that holds the given date, here the
            // current one.
            Assert.Equal(b.Database.Week, b.ExistWeek(DateTime.Now));
            Assert.Equal("1.0", b.MesureDBVersion());
            Assert.Equal("1.0", b.GlobalDBVersion());

            // 21 days is exactly three weeks, so this date always falls in a week other than the
            // current one.
            DateTime passe = DateTime.Now.AddDays(-21);
            // AddWeek creates the schema for that date's week and returns its name.
            string ancienne = b.AddWeek(passe);
            Assert.NotEqual(b.ExistWeek(DateTime.Now), ancienne);
            Assert.Equal(ancienne, b.ExistWeek(passe));
            // ListOfWeeks over the range from that date to now includes the new week.
            Assert.Contains(ancienne, b.ListOfWeeks(passe, DateTime.Now).Select(w => w.Name));
            // maintenance by psql: once the week is emptied and its sequences reset, its next measure is number 1 again
            decimal id = 0;
            // A first measure in the old week; id receives its number.
            Assert.True(b.AddMesure("NORNEREN_300", 1, 7, passe, 20f, 20f, false, "", 0, "°C", "U1", "DEGC", 0, 1, false, 0, ref id));
            // Purges a two-second window centred on the measure's date, emptying the week before
            // its sequences are reset.
            Assert.True(b.PurgeDatasByDates(passe.AddSeconds(-1), passe.AddSeconds(1), true, false, false));
            Assert.True(b.Database.ResetSequencesWeek(ancienne));
            Assert.True(b.AddMesure("NORNEREN_300", 1, 7, passe, 20f, 20f, false, "", 0, "°C", "U1", "DEGC", 0, 1, false, 0, ref id));
            // Number 1 again shows that the reset took effect on the measure sequence.
            Assert.Equal(1m, id);
            Assert.True(b.Database.DropWeek(ancienne));
            // Once the week is dropped, ExistWeek finds no schema for the date and returns an
            // empty name.
            Assert.Equal("", b.ExistWeek(passe));
        }

        [Fact]
        public void mesures_ecrites_cherchees_purgees()
        {
            // Ten minutes back leaves room for a second measure one minute later, both before the
            // searches' upper bound of now.
            DateTime t0 = DateTime.Now.AddMinutes(-10);
            decimal id = 0;
            // Channel 1 of slave 7 gets 21.5 at t0 and 22.5 one minute later; channel 2 gets 55
            // %HR at t0+1min. Each call overwrites id with the new measure's number.
            Assert.True(business.AddMesure("NORNEREN_300", 1, 7, t0, 21.5f, 21.5f, false, "", 0, "°C", "U1", "DEGC", 0, 1, false, 0, ref id));
            Assert.True(business.AddMesure("NORNEREN_300", 1, 7, t0.AddMinutes(1), 22.5f, 22.5f, false, "", 0, "°C", "U1", "DEGC", 0, 1, false, 0, ref id));
            Assert.True(business.AddMesure("NORNEREN_300", 2, 7, t0.AddMinutes(1), 55f, 55f, false, "", 0, "%HR", "U3", "HR", 0, 1, false, 0, ref id));

            // The last argument is a SQL condition on the MES_ columns; the window starts one
            // second before t0 so the first measure is included.
            DataTable lignes = business.SearchMesures(t0.AddSeconds(-1), DateTime.Now, "MES_NUMSLAVE = 7 AND MES_NUMCHANNEL = 1");
            // Compared as a sequence, so the rows must come back in acquisition order: 21.5 at t0
            // before 22.5 at t0+1min.
            Assert.Equal(new[] { 21.5f, 22.5f }, lignes.Rows.Cast<DataRow>().Select(r => (float)r["MES_VALEUR"]));

            // Series are written as slave#code.channel_unit, each ended by ';'. graphique returns
            // one table per series in that order: channel 1 has its 2 rows, and channel 2 has a
            // single row whose Valeur is 55.
            List<DataTable> courbes = business.SearchMesures(Search.eType.graphique, "7#NORNEREN_300.1_°C;7#NORNEREN_300.2_%HR;", t0.AddSeconds(-1), DateTime.Now, null, null, true);
            Assert.Equal(2, courbes[0].Rows.Count);
            Assert.Equal(55f, courbes[1].Rows[0]["Valeur"]);
            // tableau returns a single table with one row per timestamp and one column per series
            // key: t0 and t0+1min give 2 rows, and the second row holds 55 under the channel 2
            // key.
            DataTable tableau = business.SearchMesures(Search.eType.tableau, "7#NORNEREN_300.1_°C;7#NORNEREN_300.2_%HR;", t0.AddSeconds(-1), DateTime.Now, null, null, false)[0];
            Assert.Equal(2, tableau.Rows.Count);
            Assert.Equal(55f, tableau.Rows[1]["7#NORNEREN_300.2_%HR"]);
            // synoptic yields a single row for the channel, the later of its two values, 22.5.
            DataTable synoptique = business.SearchSynopticMesures("7#NORNEREN_300.1_°C;", t0.AddSeconds(-1), DateTime.Now, null, null, false, Search.eType.synoptic)[0];
            Assert.Equal(22.5f, synoptique.Rows.Cast<DataRow>().Single()["Valeur"]);
            // SearchDevices takes the same kind of MES_ condition and finds the one device code
            // measured on slave 7.
            Assert.Equal("NORNEREN_300", business.SearchDevices("MES_NUMSLAVE = 7").Single().Code);

            // The window spans only t0±1s, so only the 21.5 measure goes and the 22.5 one at
            // t0+1min stays: one row remains.
            Assert.True(business.PurgeDatasByDates(t0.AddSeconds(-1), t0.AddSeconds(1), true, false, false));
            Assert.Equal(1, business.SearchMesures(t0.AddSeconds(-1), DateTime.Now, "MES_NUMSLAVE = 7 AND MES_NUMCHANNEL = 1").Rows.Count);
        }

        [Fact]
        public void acquisitions_ajoutees_cherchees_mises_a_jour()
        {
            // Opened one second back so the acquisition added next lies inside the search window.
            DateTime debut = DateTime.Now.AddSeconds(-1);
            // AddAcquisition returns the new acquisition's ACQ_ID, which the search below filters
            // on.
            decimal id = business.AddAcquisition(Acquisition.eType.LectureMesure, "operateur B4");
            Acquisition lue = business.SearchAcquistionList(debut, DateTime.Now, "ACQ_ID = " + id, false).Single();
            Assert.Equal("operateur B4", lue.User);
            // Code holds the eType value as an integer.
            Assert.Equal((int)Acquisition.eType.LectureMesure, lue.Code);

            // A periodic task: every 2 hours on slave 7 of NORNEREN_300.
            Acquisition tache = new Acquisition { User = "operateur B4", ApCode = "NORNEREN_300", ApNumber = 7, Period = 2, PeriodType = Acquisition.ePeriodType.Heure };
            // id2 is passed below as the acquisition the measure belongs to.
            decimal id2 = business.AddAcquisition(tache);
            // a measure of an earlier week gets its week made, and the acquisitions keep the current one
            Assert.True(business.AddMesure("NORNEREN_300", 1, 7, debut.AddDays(-35), 20f, 20f, false, "", 0, "°C", "U1", "DEGC", 0, 1, false, id2, ref id));
            // Sets the state of every acquisition the condition selects, here only id2.
            Assert.True(business.UpdateAcquisitionsState(Acquisition.eState.ok, "ACQ_ID = " + id2));
            // searched over both weeks: the earlier one has no such acquisition
            lue = business.SearchAcquistion(debut.AddDays(-35), DateTime.Now, "ACQ_ID = " + id2).Single();
            Assert.Equal(Acquisition.ePeriodType.Heure, lue.PeriodType);
            Assert.Equal(Acquisition.eState.ok, lue.State);

            // a real-time task has no period: its next run is its last end
            DateTime fin = DateTime.Now.AddMinutes(-5);
            Assert.Equal(fin, new Acquisition { PeriodType = Acquisition.ePeriodType.TempsReel, End = fin }.LastTimeExec());
        }

        [Fact]
        public void alarmes_enregistrees_acquittees_cherchees()
        {
            DateTime debut = DateTime.Now.AddSeconds(-1);
            // A rising-edge relay alarm on slave 9; AddAlarm returns its id.
            decimal id = business.AddAlarm(Alarm.eAlarmMode.FrontMontant, Alarm.eTypeAlarm.Relais, Alarm.eAlarmState.Alarm, 9, 2, DateTime.Now, AlarmConfig.eAlarmConfigType.Materiel);
            // Carries only the id and the acknowledgement fields that UpdateAlarme writes onto the
            // stored alarm.
            Alarm acquit = new Alarm { Id = id, MsgAcquitting = "vu", UserAcquitting = "operateur B5", DateAcquitting = DateTime.Now, TypeAcquittement = 2 };
            business.UpdateAlarme(acquit);
            // Single requires exactly one alarm for slave 9 in the window.
            DataRow ligne = business.SearchAlarms(debut, DateTime.Now, "AL_NUMSLAVE = 9").Rows.Cast<DataRow>().Single();
            Assert.Equal("operateur B5", ligne["AL_USER_ACQUITTING"]);
            // Convert.ToInt32 compares the stored mode whatever numeric type the column comes back
            // as.
            Assert.Equal((int)Alarm.eAlarmMode.FrontMontant, Convert.ToInt32(ligne["AL_MODE"]));
            // the alarms of the given rules (here rule 0); an empty rule list finds none
            Assert.Equal(1, business.SearchGlobalAlarmes(new List<AlarmConfig> { new AlarmConfig { Id = 0 } }, debut, DateTime.Now, "AL_NUMSLAVE = 9", "").Rows.Count);
            Assert.Empty(business.SearchGlobalAlarmes(new List<AlarmConfig>(), debut, DateTime.Now, "AL_NUMSLAVE = 9", "").Rows);

            // acknowledging a list in a given week (here the current one) logs the event 307
            acquit.UserAcquitting = "operateur B5 bis";
            // The list overload also takes the week to update, the resources and the user recorded
            // in the log.
            Assert.True(business.UpdateAlarme(new List<Alarm> { acquit }, business.Database.Week, s.Ressources, "operateur B5"));
            Assert.Equal("operateur B5 bis", business.SearchAlarms(debut, DateTime.Now, "AL_NUMSLAVE = 9").Rows[0]["AL_USER_ACQUITTING"]);
            Log journal = new Log(business.Database, s.Ressources);
            // One entry is expected for "operateur B5" in the window, so the single-alarm
            // UpdateAlarme above must leave no matching log entry.
            Assert.Equal(1, journal.SqlSearchLogs("OBLEVO", debut, DateTime.Now, "operateur B5", "", "").Rows.Count);

            // regulation 30/25: set at 30 and above, cleared at 25 and below
            AlarmConfigCondition regle = new AlarmConfigCondition { AlarmMode = Alarm.eAlarmMode.Regulation, Seuil1 = 30, Seuil2 = 25 };
            decimal seuil = 0;
            int n = 0;
            // 31 is above 30, so the condition is set and seuil receives the threshold that was
            // crossed, 30.
            Assert.True(regle.TestCondtition(31f, ref seuil, ref n));
            Assert.Equal(30m, seuil);
            // 24 is below 25, so the condition is cleared; n is 2 after these two calls.
            Assert.False(regle.TestCondtition(24f, ref seuil, ref n));
            Assert.Equal(2, n);
        }

        [Fact]
        public void journal_et_notes()
        {
            DateTime debut = DateTime.Now.AddSeconds(-1);
            // The log writes to the MESURE database and takes its level and group texts from the
            // resources.
            Log journal = new Log(business.Database, s.Ressources);
            // An event is logged at level 1 and an error at level 2; the searches below filter by
            // the translated names LevelsTraduc[1] and LevelsTraduc[2].
            journal.Event("1000", "demarrage B6", 1, "operateur B6", "OBLEVO", (int)SOFT_UTILS.EventsSoft.EV_2001);
            journal.Error("1000", "panne B6", 1, "operateur B6", "OBLEVO", (int)SOFT_UTILS.EventsSoft.EV_6001);
            DataTable infos = journal.SqlSearchLogs("OBLEVO", debut, DateTime.Now, "operateur B6", "", journal.LevelsTraduc[1]);
            Assert.Equal("demarrage B6", infos.Rows.Cast<DataRow>().Single()["Message"]);
            Assert.Equal(journal.LevelsTraduc[1], infos.Rows[0]["Niveau"]);
            // The group column holds the translated resource text, not a key.
            Assert.Equal(s.Ressources.GetString("Txt_LogGroup2_Name"), infos.Rows[0]["Groupe"]);
            Assert.Equal("panne B6", journal.SqlSearchLogs("OBLEVO", debut, DateTime.Now, "operateur B6", "", journal.LevelsTraduc[2]).Rows.Cast<DataRow>().Single()["Message"]);
            // an information after an event is in no event's group
            journal.Info("suite B6");
            // Empty filters search every application, user and level in the window; the row is
            // then picked out by its message.
            Assert.Equal("", journal.SqlSearchLogs("", debut, DateTime.Now, "", "", "").Rows.Cast<DataRow>().Single(r => (string)r["Message"] == "suite B6")["Groupe"]);

            ElvaliaNote note = new ElvaliaNote { TexteComm = "note B6", NoteType = ElvaliaNote.eNoteType.Global, DateComm = DateTime.Now };
            // The note goes into the current week and is logged under the user given.
            Assert.True(business.AddNote(s.Configuration, note, business.Database.Week, s.Ressources, "operateur B6"));
            // Notes are searched under the application name "Oblevo-A", not "OBLEVO".
            Assert.Equal(1, journal.SqlSearchNotesLogs("Oblevo-A", debut, DateTime.Now, "operateur B6", "", "").Rows.Count);
        }

        [Fact]
        public void configurations_et_elements()
        {
            // A visualisation configuration holding one Modbus device, number 3, with channel 1
            // labelled V1.
            SOFT_BUSINESS.Classes.Configuration vue = new SOFT_BUSINESS.Classes.Configuration { Name = "Vue B7", TypeConfiguration = eTypeConfiguration.Visualisation };
            vue.DeviceNornerenMBusList.Add(new SOFT_BUSINESS.Classes.Devices.DeviceNornerenMBus { Code = "NORNEREN_300", Number = 3, Channels = { new SOFT_BUSINESS.Classes.Devices.Channel(1, "V1") } });
            bool existe = false;
            // existe reports whether the name was already taken; the name is new here, so it stays
            // false.
            business.AddConfiguration(eTypeConfiguration.Visualisation, vue, ref existe);
            Assert.False(existe);
            // Reloading by name and type reads back the device list and its channels.
            SOFT_BUSINESS.Classes.Configuration relue = business.LoadConfiguration("Vue B7", eTypeConfiguration.Visualisation);
            Assert.Equal("Vue B7", relue.Name);
            SOFT_BUSINESS.Classes.Devices.Slave appareil = relue.DeviceNornerenMBusList.Single();
            Assert.Equal(3, appareil.Number);
            Assert.Equal("V1", appareil.Channels.Single().Label);
            Assert.Contains("Vue B7", business.Configurationlist(eTypeConfiguration.Visualisation, false).Select(c => c.Name));
            // deleting it leaves the synoptic of a configuration whose name starts with its own
            string autre = System.IO.Path.Combine(System.IO.Directory.GetParent(business.DatabaseGlobal.DataAccess.Filelocation).FullName, "Vue B7 bis_Synoptic.AkiA");
            System.IO.File.WriteAllText(autre, "");
            // DeleteConfiguration is expected to remove only this configuration's own synoptic
            // file, so the file of "Vue B7 bis" must survive.
            Assert.True(business.DeleteConfiguration(relue));
            Assert.DoesNotContain("Vue B7", business.Configurationlist(eTypeConfiguration.Visualisation, false).Select(c => c.Name));
            Assert.True(System.IO.File.Exists(autre));

            // Configuration elements are keyed by Key; the update finds "B7" by its key and
            // replaces ApCode, Value and ParentKey.
            Assert.True(business.AddConfigElement(new ConfigElement { Key = "B7", ApCode = "NORNEREN_300", IdConfiguration = 1, Value = "1", ParentKey = "" }));
            Assert.True(business.UpdateConfigElement(new ConfigElement { Key = "B7", ApCode = "NORNEREN_CPE300", IdConfiguration = 1, Value = "vert", ParentKey = "B7bis" }));
            ConfigElement element = business.SqlLoadConfig().Single(e => e.Key == "B7");
            Assert.Equal(new[] { "NORNEREN_CPE300", "vert", "B7bis" }, new[] { element.ApCode, element.Value, element.ParentKey });
            Assert.True(business.AddConfigElement(new ConfigElement { Key = "B7bis", ApCode = "", IdConfiguration = 1, Value = "", ParentKey = "" }));
            // Deleting the child "B7" leaves its parent "B7bis"; no other element is expected in
            // the GLOBAL base.
            Assert.True(business.DeleteConfigElement("B7"));
            Assert.Equal(new[] { "B7bis" }, business.SqlLoadConfig().Select(e => e.Key));
        }

        [Fact]
        public void unites_protocoles_classes_vitesses()
        {
            // The three protocol names of software OBLEVO, sorted so the comparison does not
            // depend on the order they are returned in.
            Assert.Equal(new[] { "MODBUS", "RADIO FREQUENCE", "TCP MODBUS" }, business.SoftProtocoleList("OBLEVO").Select(p => p.Name).OrderBy(n => n));
            Assert.Equal("P2", business.SearchProtocol(business.ProtocoleList, "TCP MODBUS").Key);
            // BK-RF is left out of the visible class list and shows up among the hidden classes of
            // protocol P1.
            Assert.DoesNotContain("BK-RF", business.DeviceClassList.Select(c => c.Key));
            Assert.Equal("BK-RF", business.DeviceHideClassList("P1").Single().Key);
            // Attributes as read from a device: range 2, domain 3 and an empty device code, from
            // which the GLOBAL base supplies AP_CODE.
            SOFT_BUSINESS.Classes.Devices.DeviceAttribute[] fiche = business.LoadDeviceDetectInfos(new[] {
                new SOFT_BUSINESS.Classes.Devices.DeviceAttribute("gamme", 2, SOFT_BUSINESS.Classes.Devices.eDeviceAttributeOrigin.DeviceInfo),
                new SOFT_BUSINESS.Classes.Devices.DeviceAttribute("domaine", 3, SOFT_BUSINESS.Classes.Devices.eDeviceAttributeOrigin.DeviceInfo),
                new SOFT_BUSINESS.Classes.Devices.DeviceAttribute("codeappareil", "", SOFT_BUSINESS.Classes.Devices.eDeviceAttributeOrigin.DeviceInfo) });
            Assert.Equal("NORNEREN_CPE300", fiche.Single(a => a.Name == "AP_CODE").Value);
            // Sorted as strings, so "U13" comes before "U4".
            Assert.Equal(new[] { "U13", "U4", "U5", "U6" }, business.GetUnitesByDomain(3).Select(u => u.Code).OrderBy(c => c));
            Assert.Contains("U7", business.GetUnites("NORNEREN_CPE300", "OBLEVO").Select(u => u.Code));
            Assert.Equal("°C", business.GetSoftwareUniteLabel("OBLEVO", "U1"));
            // The speeds come from the GLOBAL base: 9600 is the selected one and 115200 comes
            // last.
            SOFT_BUSINESS.Classes.Devices.Speed[] vitesses = new SOFT_BUSINESS.Classes.Devices.ParamIdent(business.DatabaseGlobal).SqlLoadSpeeds();
            Assert.Equal(9600, vitesses.Single(v => v.Selected).Speedvalue);
            Assert.Equal(115200, vitesses.Last().Speedvalue);
        }

        [Fact]
        public void service_d_acquisition()
        {
            // A service folder under the fixture's folder; LCCS_SERVICES points the service layer
            // at it, and the .service file gives the path and status that Motor reads back below.
            string services = System.IO.Path.Combine(s.Dossier, "services");
            System.IO.Directory.CreateDirectory(services);
            Environment.SetEnvironmentVariable("LCCS_SERVICES", services);
            System.IO.File.WriteAllText(System.IO.Path.Combine(services, Global.ServiceName + ".service"), "PathName=/opt/motor/Motor.exe\nStatus=Stopped\n");
            // Task T1 starts with command 101.
            Supervision.Psql("MESURE", "-c", "INSERT INTO public.MOTEURS (M_CODE, M_NAME, M_INTERVAL, M_COMMANDE) VALUES ('T1', 'Tache 1', 60, 101)");

            Motor moteur = new Motor(Global.ServiceName, business.Database);
            Assert.Equal("Stopped", moteur.Status.ToString());
            // Start moves the status from Stopped to Running.
            moteur.Start();
            Assert.Equal("Running", moteur.Status.ToString());
            Assert.Equal("/opt/motor/Motor.exe", moteur.GetPathOfService());
            Assert.True(moteur.IsProcessesActive());
            // Pausing sets the task's command to 100.
            moteur.PauseProcesses();
            Assert.Equal(100, business.SearchMoteurTask("M_CODE = 'T1'").Single().Commande);
            // the task search leaves the measure database open (a multithreaded search builds on its settings)
            Assert.Empty(business.SearchMesures(Search.eType.graphique, "9#NORNEREN_300.1_°C;", DateTime.Now.AddMinutes(-1), DateTime.Now, null, null, true)[0].Rows);
            Assert.False(moteur.IsProcessesActive());
            // Reloading sets command 102 and keeps the previous command, 101, in CommandeAfter as
            // a string.
            moteur.ReloadAndActivateConfig();
            MotorProcess tache = business.SearchMoteurTask("M_CODE = 'T1'").Single();
            Assert.Equal(new object[] { 102, "101" }, new object[] { tache.Commande, tache.CommandeAfter });
            moteur.Stop();
            Assert.Equal("Stopped", moteur.Status.ToString());
        }

        [Fact]
        public void export_csv_et_sauvegarde_planifiee()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("V1", typeof(float));
            // Five rows one minute apart, with values 0.5 to 4.5.
            for (int i = 0; i < 5; i++) dt.Rows.Add(new DateTime(2026, 1, 1, 0, i, 0), i + 0.5f);
            decimal id = 0;
            string export = business.Database.DirectorieExportPath;
            // With 3 lines per file, header included, the 5 rows split 2+2+1 over 3 files named
            // B10_*; id receives a number from the export.
            Assert.True(business.ExporterTableau(s.Configuration, dt, new DateTime(2026, 1, 1), "B10", 3, "Date", ref id));
            string[] fichiers = System.IO.Directory.GetFiles(export, "B10_*.csv");
            Assert.Equal(3, fichiers.Length);
            Assert.All(fichiers, f => Assert.True(System.IO.File.ReadAllLines(f).Length <= 3));
            // One header line per file is subtracted, leaving the 5 data rows.
            Assert.Equal(5, fichiers.Sum(f => System.IO.File.ReadAllLines(f).Length - 1));

            string taches = System.IO.Path.Combine(s.Dossier, "taches");
            // Set before CreateExportScheduleTask and the TaskService that reads the task back.
            Environment.SetEnvironmentVariable("LCCS_TASKS", taches);
            business.CreateExportScheduleTask(s.Configuration);
            using (Microsoft.Win32.TaskScheduler.TaskService ts = new Microsoft.Win32.TaskScheduler.TaskService())
            {
                Microsoft.Win32.TaskScheduler.TaskDefinition tache = ts.GetTask("Norneren - Backup Oblevo").Definition;
                // The 6-hour repetition matches "Export auto frequence" 6 in the fixture settings,
                // and the first run is at 1 o'clock.
                Assert.Equal(TimeSpan.FromHours(6), tache.Triggers[0].Repetition.Interval);
                Assert.Equal(1, tache.Triggers[0].StartBoundary.Hour);
                Assert.EndsWith("Backup.exe", tache.Actions[0].Path);
            }
        }
    }
}
