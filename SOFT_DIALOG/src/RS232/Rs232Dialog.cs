using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace SOFT_DIALOG.RS232
{
    /// <summary>
    /// Serial port of the Modbus link.
    /// </summary>
    public class ExtSerialPort : SerialPort
    {
    }

    /// <summary>
    /// Serial link "COM" + number, read and written in raw bytes.
    /// </summary>
    public class Rs232Dialog : IDisposable
    {
        private ExtSerialPort port = new ExtSerialPort();

        public Rs232Dialog(int numPortCOM, int timeout)
        {
            port.PortName = "COM" + numPortCOM;
            port.ReadTimeout = timeout;
        }

        public int BaudRate { get { return port.BaudRate; } set { port.BaudRate = value; } }
        public int ReadTimeOut { get { return port.ReadTimeout; } set { port.ReadTimeout = value; } }
        public int WriteTimeOut { set { port.WriteTimeout = value; } }
        public string PortName { get { return port.PortName; } }
        public bool IsOpen { get { return port.IsOpen; } }
        public int ReadBufferSize { get { return port.ReadBufferSize; } }
        public Encoding Encoding { set { port.Encoding = value; } }

        /// <summary>
        /// Opens the port; tailleBuffer is the read buffer size, i.e. the most a raw bus read returns.
        /// </summary>
        public bool Open(int dataBits, Parity parity, StopBits stopBits, int tailleBuffer, int timeout)
        {
            port.DataBits = dataBits;
            port.Parity = parity;
            port.StopBits = stopBits;
            port.ReadBufferSize = tailleBuffer;
            port.ReadTimeout = timeout;
            port.Open();
            return port.IsOpen;
        }

        public bool PortExist()
        {
            // Mono opens a port name as a path (COMn in the working folder).
            return Array.IndexOf(SerialPort.GetPortNames(), port.PortName) >= 0 || File.Exists(port.PortName);
        }

        public void Write(byte[] octets)
        {
            port.Write(octets, 0, octets.Length);
        }

        /// <summary>
        /// Reads nbOctets bytes, or those received before the read timeout.
        /// </summary>
        public byte[] Read(int nbOctets)
        {
            byte[] recus = new byte[nbOctets];
            int lus = 0;
            DateTime fin = DateTime.Now.AddMilliseconds(port.ReadTimeout);
            while (lus < nbOctets && DateTime.Now < fin)
            {
                try { lus += port.Read(recus, lus, nbOctets - lus); }
                catch (TimeoutException) { break; }
            }
            Array.Resize(ref recus, lus);
            return recus;
        }

        public void ClearInputBuffer()
        {
            port.DiscardInBuffer();
        }

        public void Close()
        {
            port.Close();
        }

        public void Dispose()
        {
            port.Dispose();
        }
    }
}
