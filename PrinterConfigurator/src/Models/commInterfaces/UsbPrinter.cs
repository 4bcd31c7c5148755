using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;

namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// A USB printer of this machine: a printer-class device (/dev/usb/lp*), read and written as a
    /// file, or a USB serial device (/dev/ttyUSB*, /dev/ttyACM*), used as a serial port.
    /// </summary>
    public class UsbPrinter
    {
        public string Name { get; private set; }

        public string DevicePath { get; private set; }

        public bool IsSerial { get; private set; }

        public static List<UsbPrinter> EnumUsbPrinters()
        {
            return Find("/dev/usb", "lp*", false);
        }

        public static List<UsbPrinter> EnumUSBSerialPrinters()
        {
            return Find("/dev", "ttyUSB*", true).Concat(Find("/dev", "ttyACM*", true)).ToList();
        }

        private static List<UsbPrinter> Find(string folder, string pattern, bool isSerial)
        {
            if (!Directory.Exists(folder))
            {
                return new List<UsbPrinter>();
            }
            return Directory.GetFiles(folder, pattern).OrderBy(p => p)
                .Select(p => new UsbPrinter { Name = "USB printer (" + Path.GetFileName(p) + ")", DevicePath = p, IsSerial = isSerial })
                .ToList();
        }

        /// <summary>
        /// Opens the device for one exchange: writes the bytes and, when read is set, waits up to
        /// timeout ms for the answer.
        /// </summary>
        internal byte[] Exchange(byte[] bytes, bool read, int timeout)
        {
            if (IsSerial)
            {
                using (var port = new SerialPort(DevicePath))
                {
                    port.Open();
                    port.Write(bytes, 0, bytes.Length);
                    return read ? SerialComm.ReadAnswer(port, timeout) : null;
                }
            }
            using (var device = new FileStream(DevicePath, FileMode.Open, FileAccess.ReadWrite))
            {
                device.Write(bytes, 0, bytes.Length);
                device.Flush();
                if (!read)
                {
                    return null;
                }
                var buffer = new byte[4096];
                Task<int> reading = device.ReadAsync(buffer, 0, buffer.Length);
                return reading.Wait(timeout) ? buffer.Take(reading.Result).ToArray() : null;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
