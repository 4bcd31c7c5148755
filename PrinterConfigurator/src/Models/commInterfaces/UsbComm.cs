namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// The USB printer chosen on the USB panel; each exchange goes through its device.
    /// </summary>
    public class UsbComm : StreamComm
    {
        public UsbPrinter UsbPrinter { get; set; }

        public override string Name => "USB";

        public override string FullName => Name + ", printer: " + UsbPrinter;

        /// <summary>
        /// The printer is chosen from the devices present, so there is nothing to keep.
        /// </summary>
        public override void LoadSettings()
        {
        }

        public override void SaveSettings()
        {
        }

        protected override void Close()
        {
        }

        protected override byte[] Exchange(byte[] bytes, bool read, int timeout)
        {
            if (UsbPrinter == null)
            {
                throw new System.Exception("USB Printer is not connected");
            }
            return UsbPrinter.Exchange(bytes, read, timeout);
        }
    }
}
