using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Configurations;
using InterfaceConfigurateur;

namespace Tests.LCCS
{
    /// <summary>
    /// The 2013 station stand-in behind a socat pty pair (COMn in the working folder) and on the station's Ethernet port
    /// 65432 (loopback), and LCC S (FRM_configuration_PF2013, standalone) started on it the way Program does; the
    /// settings point it at the station (Port: COMn, or 127.0.0.1 for Ethernet) and at Base/GLOBAL.sdf.
    /// </summary>
    public sealed class BancStation : IDisposable
    {
        public static readonly string Bdd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Base", "GLOBAL.sdf");

        public readonly string Com;
        public FRM_configuration_PF2013 Ecran;
        /// <summary>
        /// Captions of the message boxes the screen showed (each answered Yes/OK).
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly string dossier = Path.Combine(Path.GetTempPath(), "banc" + Guid.NewGuid().ToString("N"));
        private readonly Process socat;
        private Process station;
        // Settings the bench changes, given back at the end (those that existed)
        private readonly Dictionary<string, string> anciensReglages = new Dictionary<string, string> { { "Langue", null }, { "BDD", null }, { "Port", null }, { "Esclave", null }, { "TempoErase", null } };
        private readonly System.Windows.Forms.Timer repondeur = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// What to do with the next modal window that is not a message box (null: cancel it).
        /// </summary>
        public Action<Form> Dialogue;

        /// <param name="com">Where the pty is linked (default COMn in the working folder)</param>
        /// <param name="donnees">The station data file LCC S's start script serves (InterfaceConfigurateur/station.txt: CA310,
        /// its option registers, measure, relay 1, analog output 1, adjustment counts, bootloaders of the station and its probe 1;
        /// station_apv.txt: a station of class APV)</param>
        public BancStation(bool ethernet = false, string com = null, string donnees = "station.txt")
        {
            Com = com ?? "COM" + (100 + Process.GetCurrentProcess().Id % 100);
            Directory.CreateDirectory(dossier);
            string dev = Path.Combine(dossier, "DEV");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, donnees), Path.Combine(dossier, "donnees.txt"));
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={Com},raw,echo=0 pty,link={dev},raw,echo=0") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Com) && File.Exists(dev)); i++) Thread.Sleep(100);
            // The station's Ethernet port is fixed (65432): while another run holds it, the stand-in stops and is started again.
            for (int essai = 0; ; essai++)
            {
                station = Process.Start(new ProcessStartInfo("mono", $"\"{typeof(DeviceStandIn.Program).Assembly.Location}\" --data \"{dossier}/donnees.txt\" --pty \"{dev}\" --tcp 65432")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                Task<string> pret = station.StandardOutput.ReadLineAsync();
                if (pret.Wait(20000) && pret.Result == "pret") break;
                station.WaitForExit(2000);
                if (essai == 30) { Dispose(); throw new InvalidOperationException("device stand-in did not start"); }
                Thread.Sleep(1000);
            }

            foreach (string cle in anciensReglages.Keys.ToList()) anciensReglages[cle] = Configuration.GetConfigSetting(cle);
            Configuration.SetConfigSetting("Langue", "fr");
            Configuration.SetConfigSetting("BDD", Bdd);
            Configuration.SetConfigSetting("Port", ethernet ? "127.0.0.1" : Com);
            Configuration.SetConfigSetting("Esclave", "1");
            Configuration.SetConfigSetting("TempoErase", "5000");
            Global.Oblevo = false;
            repondeur.Tick += Repondre;
            repondeur.Start();
        }

        /// <summary>
        /// Starts LCC S: the screen asks whether to read the connected station, the answer is Yes.
        /// </summary>
        public FRM_configuration_PF2013 Demarrer()
        {
            Ecran = new FRM_configuration_PF2013();
            Ecran.Show();
            Application.DoEvents();
            return Ecran;
        }

        private void Repondre(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(f.Text);
                    f.DialogResult = DialogResult.Yes;
                }
                else if (Dialogue != null)
                {
                    // Run from the dialog's own loop, so that the message boxes it opens get answered too.
                    Action<Form> action = Dialogue;
                    Dialogue = null;
                    f.BeginInvoke(action, f);
                }
                else f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Runs the screen's message loop until the condition holds (at most 10 s).
        /// </summary>
        public static bool Attendre(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            return condition();
        }

        /// <summary>
        /// A read from the station's memory over its Ethernet port (not through the screen).
        /// </summary>
        public static T Lire<T>(Func<Protocoles.Norneren.Protocole, T> lecture)
        {
            Communications.ICommunication lien = new Communications.TCP("127.0.0.1", 65432, 1000, 1000);
            Protocoles.Norneren.Protocole protocole = new Protocoles.Norneren.Protocole(ref lien);
            lien.Ouvrir();
            try { return lecture(protocole); }
            finally { lien.Fermer(); }
        }

        public static T Champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(objet);
        }

        public static object Appeler(object objet, string nom, params object[] arguments)
        {
            return objet.GetType().GetMethod(nom, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(objet, arguments);
        }

        public void Dispose()
        {
            repondeur.Stop();
            if (Ecran != null) Ecran.Dispose();
            foreach (KeyValuePair<string, string> reglage in anciensReglages.Where(r => r.Value != null)) Configuration.SetConfigSetting(reglage.Key, reglage.Value);
            foreach (Process p in new[] { station, socat }) { try { p.Kill(); p.WaitForExit(2000); } catch (InvalidOperationException) { } }
            File.Delete(Com);
            Directory.Delete(dossier, true);
        }
    }
}
