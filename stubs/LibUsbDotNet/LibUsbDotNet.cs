// Stand-in for the LibUsbDotNet library (USB access through libusb), which is not served as a package.
// Only the members the project calls. The "USB device" is the device stand-in (stubs/DeviceStandIn),
// reached over a loopback TCP port: environment variable LCCS_USB_PORT, else 65431. The bytes written to
// the OUT endpoint go to the socket as they are; a read of the IN endpoint returns the bytes received so far.
using System;
using System.Net;
using System.Net.Sockets;
using LibUsbDotNet.Main;

namespace LibUsbDotNet.Main
{
    /// <summary>Result of a USB call (0 = success, negative = error).</summary>
    public enum ErrorCode { None = 0, IoTimedOut = -116, IoWriteFailed = -16376, Error = -16375 }

    public class UsbException : Exception
    {
        public UsbException(string message) : base(message) { }
    }

    /// <summary>Vendor and product id of the device to open.</summary>
    public class UsbDeviceFinder
    {
        public int Vid, Pid;
        public UsbDeviceFinder(int vid, int pid) { Vid = vid; Pid = pid; }
    }
}

namespace LibUsbDotNet
{
    public enum ReadEndpointID : byte { Ep01 = 0x81 }
    public enum WriteEndpointID : byte { Ep01 = 0x01 }

    public class UsbDevice
    {
        private TcpClient client;

        /// <summary>Loopback port of the device stand-in.</summary>
        public static int Port
        {
            get { string p = Environment.GetEnvironmentVariable("LCCS_USB_PORT"); return string.IsNullOrEmpty(p) ? 65431 : int.Parse(p); }
        }

        /// <summary>Opens the device, or returns null when no device answers.</summary>
        public static UsbDevice OpenUsbDevice(UsbDeviceFinder finder)
        {
            try
            {
                TcpClient c = new TcpClient();
                c.Connect(IPAddress.Loopback, Port);
                c.NoDelay = true;
                return new UsbDevice { client = c };
            }
            catch (SocketException) { return null; }
        }

        public bool IsOpen { get { return client != null && client.Connected; } }

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID id) { return new UsbEndpointReader(this); }
        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID id) { return new UsbEndpointWriter(this); }

        public bool Close()
        {
            if (client == null) return false;
            client.Close();
            client = null;
            return true;
        }

        internal NetworkStream Stream
        {
            get { if (client == null) throw new UsbException("Device closed"); return client.GetStream(); }
        }
    }

    public class UsbEndpointReader
    {
        private UsbDevice device;
        internal UsbEndpointReader(UsbDevice device) { this.device = device; }

        /// <summary>Reads what the device sent, up to the buffer length, waiting at most timeout ms for the first byte.</summary>
        public ErrorCode Read(byte[] buffer, int timeout, out int transferLength)
        {
            transferLength = 0;
            NetworkStream s = device.Stream;
            s.ReadTimeout = timeout > 0 ? timeout : System.Threading.Timeout.Infinite;
            try { transferLength = s.Read(buffer, 0, buffer.Length); }
            catch (System.IO.IOException) { return ErrorCode.IoTimedOut; }
            return transferLength > 0 ? ErrorCode.None : ErrorCode.Error;
        }
    }

    public class UsbEndpointWriter
    {
        private UsbDevice device;
        internal UsbEndpointWriter(UsbDevice device) { this.device = device; }

        public ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            transferLength = 0;
            NetworkStream s = device.Stream;
            s.WriteTimeout = timeout > 0 ? timeout : System.Threading.Timeout.Infinite;
            try { s.Write(buffer, 0, buffer.Length); }
            catch (System.IO.IOException) { return ErrorCode.IoWriteFailed; }
            transferLength = buffer.Length;
            return ErrorCode.None;
        }
    }
}
