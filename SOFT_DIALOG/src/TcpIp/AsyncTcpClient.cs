/*
 * Wraps one TcpClient. Open tries the given addresses in list order and keeps the first connection
 * that completes within WriteTimeout; Read and Write then use that client until Close. Read and
 * Write need a successful Open first, because client is null before it and after Close.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace SOFT_DIALOG.TcpIp
{
    /// <summary>
    /// TCP link to a device: the first of the IPv4 addresses that accepts the connection.
    /// </summary>
    public class AsyncTcpClient
    {
        private List<byte[]> adresses;
        private int port;
        private TcpClient client = null;

        public int ReadTimeout = 5000;
        public int WriteTimeout = 5000;

        public AsyncTcpClient(List<byte[]> adresses, int port)
        {
            this.adresses = adresses;
            this.port = port;
        }

        public bool Open()
        {
            foreach (byte[] adresse in adresses)
            {
                TcpClient essai = new TcpClient();
                // Each entry must be 4 bytes (IPv4) or 16 bytes (IPv6) for the IPAddress
                // constructor.
                IAsyncResult ar = essai.BeginConnect(new IPAddress(adresse), port, null, null);
                // The connect wait uses WriteTimeout. Connected is also checked, because a
                // completed attempt may have failed.
                if (ar.AsyncWaitHandle.WaitOne(WriteTimeout) && essai.Connected)
                {
                    essai.EndConnect(ar);
                    client = essai;
                    return true;
                }
                // A failed or timed-out attempt is closed before the next address is tried.
                // Returns false once every address has failed.
                essai.Close();
            }
            return false;
        }

        /// <summary>
        /// Returns the bytes received within the read timeout; false when none came.
        /// </summary>
        public bool Read(out byte[] octets)
        {
            octets = new byte[0];
            client.ReceiveTimeout = ReadTimeout;
            // A single Read returns whatever has arrived, up to the receive buffer size, so a
            // reply split across segments needs several calls.
            byte[] tampon = new byte[client.ReceiveBufferSize];
            int n;
            try { n = client.GetStream().Read(tampon, 0, tampon.Length); }
            catch (System.IO.IOException) { return false; }
            // Zero bytes means the peer closed the connection.
            if (n <= 0) return false;
            octets = new byte[n];
            Array.Copy(tampon, octets, n);
            return true;
        }

        public bool Write(byte[] octets)
        {
            client.SendTimeout = WriteTimeout;
            client.GetStream().Write(octets, 0, octets.Length);
            // Always returns true; a failed send surfaces as an exception.
            return true;
        }

        public void Close()
        {
            if (client != null) client.Close();
            client = null;
        }
    }
}
