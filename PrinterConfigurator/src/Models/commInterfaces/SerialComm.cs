using System.IO.Ports;
using PrinterConfigurator.Properties;

namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// A serial port, opened with the port, the baud rate and the advanced settings and kept open
    /// until CloseSerial.
    /// </summary>
    public class SerialComm : StreamComm
    {
        private SerialPort serialPort;

        public string Port { get; set; } = "";

        public int BaudRate { get; set; } = 9600;

        /// <summary>
        /// Settings text such as "baud=9600 parity=N data=8 stop=1"; empty means the defaults.
        /// </summary>
        public string AdvancedSettings { get; set; } = "";

        /// <summary>
        /// The machine's serial ports.
        /// </summary>
        public string[] Ports => SerialPort.GetPortNames();

        public override string Name => "Serial";

        public override string FullName => Name + ", port: " + Port;

        public override void LoadSettings()
        {
            Port = Settings.Default.SerialPort;
            BaudRate = Settings.Default.SerialBaudRate;
            AdvancedSettings = Settings.Default.SerialAdvancedSettings;
        }

        public override void SaveSettings()
        {
            Settings.Default.SerialPort = Port;
            Settings.Default.SerialBaudRate = BaudRate;
            Settings.Default.SerialAdvancedSettings = AdvancedSettings;
            Settings.Default.Save();
        }

        /// <summary>
        /// The advanced settings, or the baud rate with 8 data bits, no parity and one stop bit.
        /// </summary>
        public string GetComPortSettings()
        {
            return string.IsNullOrEmpty(AdvancedSettings) ? $"baud={BaudRate} parity=N data=8 stop=1" : AdvancedSettings;
        }

        public void CloseSerial()
        {
            serialPort?.Close();
            serialPort = null;
        }

        protected override void Close()
        {
            CloseSerial();
        }

        protected override byte[] Exchange(byte[] bytes, bool read, int timeout)
        {
            if (serialPort == null)
            {
                var port = new SerialPort(Port, BaudRate);
                SerialPortCfg.Apply(port, GetComPortSettings());
                port.Open();
                serialPort = port;
            }
            serialPort.Write(bytes, 0, bytes.Length);
            return read ? ReadAnswer(serialPort, timeout) : null;
        }

        internal static byte[] ReadAnswer(SerialPort port, int timeout)
        {
            return ReadAnswer(() => port.BytesToRead, port.Read, timeout);
        }
    }
}
