using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PrinterConfigurator.Bluetooth
{
    /// <summary>
    /// A paired Bluetooth printer reached through its serial port profile (SPP) port, /dev/rfcomm* here.
    /// </summary>
    public class BluetoothPrinter
    {
        public string PortName { get; private set; }

        public static List<BluetoothPrinter> FindAll()
        {
            return Directory.GetFiles("/dev", "rfcomm*").OrderBy(p => p)
                .Select(p => new BluetoothPrinter { PortName = p }).ToList();
        }

        public override string ToString()
        {
            return "Bluetooth printer (" + Path.GetFileName(PortName) + ")";
        }
    }
}
