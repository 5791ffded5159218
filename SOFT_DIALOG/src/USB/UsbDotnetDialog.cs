using System;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace SOFT_DIALOG.USB
{
    /// <summary>
    /// USB link of the Kistock RF base: bulk frames written on the OUT endpoint and read on the IN endpoint.
    /// </summary>
    public class UsbDotnetDialog : IDisposable
    {
        /// <summary>
        /// Device ids of the base (not known to this code: the stand-in opens the device whatever they are).
        /// </summary>
        public static UsbDeviceFinder UsbFinder = new UsbDeviceFinder(0, 0);
        /// <summary>
        /// Set while a link holds the device.
        /// </summary>
        private static bool deviceOccupe = false;

        private UsbDevice usbDevice = null;
        private UsbEndpointReader reader;
        private UsbEndpointWriter writer;
        private int readTimeout, writeTimeout;

        public UsbDotnetDialog(int readTimeout, int writeTimeout)
        {
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;
        }

        public int ReadTimeout { set { readTimeout = value; } }
        public int WriteTimeout { set { writeTimeout = value; } }
        public bool IsBusy { get { return deviceOccupe; } }

        public bool Init()
        {
            usbDevice = UsbDevice.OpenUsbDevice(UsbFinder);
            if (usbDevice == null) return false;
            reader = usbDevice.OpenEndpointReader(ReadEndpointID.Ep01);
            writer = usbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);
            deviceOccupe = true;
            return true;
        }

        /// <summary>
        /// Reads longueur bytes; a timeout is thrown as DialogException with the timeout code.
        /// </summary>
        public ErrorCode Read(int longueur, int timeout, out byte[] octets)
        {
            octets = new byte[longueur];
            int lus = 0;
            while (lus < longueur)
            {
                byte[] tampon = new byte[longueur - lus];
                int n;
                ErrorCode err = reader.Read(tampon, timeout, out n);
                if (err == ErrorCode.IoTimedOut) throw new DialogException("USB read timeout", (int)err);
                if (err != ErrorCode.None) return err;
                Array.Copy(tampon, 0, octets, lus, n);
                lus += n;
            }
            return ErrorCode.None;
        }

        /// <summary>
        /// Reads one transfer, and more until at least longueur bytes came.
        /// </summary>
        public bool ReadUSBBuffer(int longueur, int timeout, out byte[] octets, out int nbLus)
        {
            byte[] tampon = new byte[Math.Max(longueur, 4096)];
            nbLus = 0;
            do
            {
                int n;
                byte[] morceau = new byte[tampon.Length - nbLus];
                if (reader.Read(morceau, timeout, out n) != ErrorCode.None) break;
                Array.Copy(morceau, 0, tampon, nbLus, n);
                nbLus += n;
            } while (nbLus < longueur);
            octets = new byte[nbLus];
            Array.Copy(tampon, octets, nbLus);
            return nbLus > 0 && nbLus >= longueur;
        }

        public ErrorCode Write(byte[] octets)
        {
            int n;
            return writer.Write(octets, writeTimeout, out n);
        }

        public void Dispose()
        {
            if (usbDevice == null) return;
            usbDevice.Close();
            usbDevice = null;
            deviceOccupe = false;
        }
    }
}
