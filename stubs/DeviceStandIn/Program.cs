// Stand-in for the measurement devices the program talks to (fixed stations, modules, USB base): one program
// that listens on the device side of socat pty pairs, on loopback TCP ports and on the loopback port of the
// LibUsbDotNet stand-in, and answers the frames of the protocols in Protocoles.Tous from a register map
// (CarteRegistres) that writes change and reads return, seeded from a data file.
//
//   mono DeviceStandIn.exe [--data donnees.txt] [--pty DEV]... [--tcp PORT]... [--usb PORT]...
//
// It prints "pret" once every link listens, then serves until it is stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string donnees = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "donnees.txt");
            List<string> ptys = new List<string>();
            List<int> ports = new List<int>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": donnees = args[i + 1]; break;
                    case "--pty": ptys.Add(args[i + 1]); break;
                    case "--tcp":
                    case "--usb": ports.Add(int.Parse(args[i + 1])); break;
                    default: Console.Error.WriteLine("option inconnue " + args[i]); return 2;
                }
            }
            CarteRegistres carte = new CarteRegistres();
            carte.Charger(donnees);

            foreach (string pty in ptys)
            {
                // Unbuffered, so that each reply leaves at once.
                FileStream flux = new FileStream(pty, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                Demarrer(() => Liaison.Servir(flux, carte));
            }
            foreach (int port in ports)
            {
                TcpListener ecoute = new TcpListener(IPAddress.Loopback, port);
                ecoute.Start();
                Demarrer(() =>
                {
                    while (true)
                    {
                        TcpClient client = ecoute.AcceptTcpClient();
                        client.NoDelay = true;
                        Demarrer(() => { using (client) Liaison.Servir(client.GetStream(), carte); });
                    }
                });
            }
            Console.WriteLine("pret");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Demarrer(ThreadStart travail)
        {
            new Thread(() =>
            {
                try { travail(); }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
            }) { IsBackground = true }.Start();
        }
    }
}
