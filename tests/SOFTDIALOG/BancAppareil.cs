using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Tests.SOFTDIALOG
{
    /// <summary>
    /// Starts a socat pty pair (COMn in the working folder, n from the process id, below 256 as the set-up screens ask) and the device stand-in with slave 1 on its device
    /// side, on a Modbus TCP port and on the LibUsbDotNet stand-in's port (LCCS_USB_PORT); stops them at the end.
    /// </summary>
    public sealed class BancAppareil : IDisposable
    {
        public readonly int NumCom = 100 + Process.GetCurrentProcess().Id % 150;
        public readonly int PortTcp = PortLibre(), PortUsb = PortLibre();
        private readonly string dossier = Path.Combine(Path.GetTempPath(), "banc" + Guid.NewGuid().ToString("N"));
        private readonly string com;
        private readonly Process socat, appareil;

        public BancAppareil() : this("1 R 0 0x0102 0x0304\n1 B 0 0\n") { }

        /// <summary>
        /// donnees: the stand-in's data file (slaves and their memory).
        /// </summary>
        internal BancAppareil(string donnees)
        {
            com = Path.Combine(Environment.CurrentDirectory, "COM" + NumCom);
            Directory.CreateDirectory(dossier);
            string dev = Path.Combine(dossier, "DEV");
            File.WriteAllText(Path.Combine(dossier, "donnees.txt"), donnees);
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={com},raw,echo=0 pty,link={dev},raw,echo=0") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(com) && File.Exists(dev)); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("LCCS_USB_PORT", PortUsb.ToString());
            appareil = Process.Start(new ProcessStartInfo("mono", $"\"{typeof(DeviceStandIn.Program).Assembly.Location}\" --data \"{dossier}/donnees.txt\" --pty \"{dev}\" --tcp {PortTcp} --usb {PortUsb}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            Task<string> pret = appareil.StandardOutput.ReadLineAsync();
            if (!pret.Wait(20000) || pret.Result != "pret") throw new InvalidOperationException("device stand-in did not start");
        }

        private static int PortLibre()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (Process p in new[] { appareil, socat }) { try { p.Kill(); p.WaitForExit(2000); } catch (InvalidOperationException) { } }
            if (File.Exists(com)) File.Delete(com);
            Directory.Delete(dossier, true);
        }
    }

    /// <summary>
    /// The stand-in of a test class, loaded with its data for the whole class (xunit class fixture).
    /// </summary>
    public abstract class BancDonnees : IDisposable
    {
        public readonly BancAppareil Banc;

        protected BancDonnees(string donnees)
        {
            Banc = new BancAppareil(donnees);
        }

        /// <summary>
        /// The shipped data file of the host example (example/fichier).
        /// </summary>
        protected static string Exemple(string fichier)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "example", fichier));
        }

        public void Dispose()
        {
            Banc.Dispose();
        }
    }
}
