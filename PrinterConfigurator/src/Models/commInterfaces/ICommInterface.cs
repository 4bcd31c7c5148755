namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// A connection to the printer. WorkWith sends the bytes and, when read is set, returns the
    /// printer's answer (null when nothing came within the timeout, 0 meaning the default).
    /// Every exchange is reported through PrintMsg as hex lines and text lines.
    /// </summary>
    public interface ICommInterface
    {
        event BlueToothComm.MessageHandler PrintMsg;

        string Name { get; }

        string FullName { get; }

        void LoadSettings();

        void SaveSettings();

        byte[] WorkWith(byte[] bytes, bool read, int timeout = 0);
    }
}
