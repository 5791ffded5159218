using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Tests.PROTOCOLES
{
    /// <summary>
    /// Starts a socat pty pair (COM48 in the working folder) and the device stand-in on its device side and on a
    /// loopback TCP port, with a Norneren station at address 0 and Modbus slave 1; stops them at the end.
    /// </summary>
    public sealed class BancNorneren : IDisposable
    {
        public readonly string Com = Path.Combine(Environment.CurrentDirectory, "COM48");
        public readonly int PortTcp;
        private readonly string dossier = Path.Combine(Path.GetTempPath(), "banc" + Guid.NewGuid().ToString("N"));
        private readonly Process socat, appareil;

        public BancNorneren()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            PortTcp = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Directory.CreateDirectory(dossier);
            string dev = Path.Combine(dossier, "DEV");
            // Identification of address 0: code 2013, serial 3.7.258, version 2.5, build 5, text "TEST".
            File.WriteAllText(Path.Combine(dossier, "donnees.txt"),
                "0 I 0 19 0 0 0x07 0xDD 3 7 1 2 0x40 0x20 0 0 0 5 4 0x54 0x45 0x53 0x54\n1 R 0 0x0102 0x0304\n");
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={Com},raw,echo=0 pty,link={dev},raw,echo=0") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Com) && File.Exists(dev)); i++) Thread.Sleep(100);
            appareil = Process.Start(new ProcessStartInfo("mono", $"\"{typeof(DeviceStandIn.Program).Assembly.Location}\" --data \"{dossier}/donnees.txt\" --pty \"{dev}\" --tcp {PortTcp}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            Task<string> pret = appareil.StandardOutput.ReadLineAsync();
            if (!pret.Wait(20000) || pret.Result != "pret") throw new InvalidOperationException("device stand-in did not start");
        }

        public void Dispose()
        {
            foreach (Process p in new[] { appareil, socat }) { try { p.Kill(); p.WaitForExit(2000); } catch (InvalidOperationException) { } }
            if (File.Exists(Com)) File.Delete(Com);
            Directory.Delete(dossier, true);
        }
    }
}
