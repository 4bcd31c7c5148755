using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PrinterConfigurator
{
    public partial class MainForm : Form
    {
        #region Printer protocol

        // Firmware protocol: each request is the upper-case letter of the code byte that its answer
        // starts with (BtUpdater.IsExpectedResponse). Block commands carry a 4-byte header
        // [code, n2, n1, n0]; the printer stand-in in stubs/ follows these bytes.
        public static readonly Command cmdEnterBootloaderMode = new Command { Name = "Enter bootloader mode", Read = true, Bytes = new byte[] { (byte)'L' } };
        public static readonly Command cmdGetBootloaderVersion = new Command { Name = "Get bootloader version", Read = true, Bytes = new byte[] { (byte)'V' } };
        public static readonly Command cmdGetFirmWareVersion = new Command { Name = "Get firmware version", Read = true, Bytes = new byte[] { (byte)'F' } };
        public static readonly Command cmdGetActiveBootloaderNum = new Command { Name = "Get active bootloader", Read = true, Bytes = new byte[] { (byte)'B' } };
        public static readonly Command cmdClearBootloaderArea = new Command { Name = "Clear bootloader area", Read = true, Bytes = new byte[] { (byte)'C', 0, 0, 0 } };
        public static readonly Command cmdBootloaderDataBlock = new Command { Name = "Bootloader data block", Read = true, Bytes = new byte[] { (byte)'U', 0, 0, 0 } };
        public static readonly Command cmdBlockCountRequest = new Command { Name = "Block count", Read = true, Bytes = new byte[] { (byte)'W', 0, 0, 0 } };
        public static readonly Command cmdEraseBlocks = new Command { Name = "Erase blocks", Read = true, Bytes = new byte[] { (byte)'E' } };
        public static readonly Command cmdDataBlock = new Command { Name = "Data block", Read = true, Bytes = new byte[] { (byte)'D', 0, 0, 0 } };
        public static readonly Command cmdResetPrinter = new Command { Name = "Reset printer", Read = false, Bytes = new byte[] { (byte)'R' } };

        /// <summary>
        /// Code page 437, the printer's default character table.
        /// </summary>
        public static readonly Encoding defaultEncoding = Encoding.GetEncoding(437);

        /// <summary>
        /// The ESC t character code tables.
        /// </summary>
        public static readonly List<CodePage> CodePages = new List<CodePage>
        {
            new CodePage("PC437", 0), new CodePage("PC850", 2), new CodePage("PC860", 3),
            new CodePage("PC863", 4), new CodePage("PC865", 5), new CodePage("WPC1252", 16),
            new CodePage("PC866", 17), new CodePage("PC852", 18), new CodePage("PC858", 19),
        };

        public static ProductInfo productInfo;

        #endregion
    }

    public class CodePage
    {
        public string Name { get; }
        public byte No { get; }

        public CodePage(string name, byte no)
        {
            Name = name;
            No = no;
        }
    }

    /// <summary>
    /// The printer's product record as it travels to and from the printer, byte for byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ProductInfo
    {
        public fixed byte ModelName[32];
        public fixed byte Manufacturer[32];
        public fixed byte SerialNumber[20];
        public fixed byte Ethernet_MAC[18];
        public fixed byte WiFi_MAC[18];
        public fixed byte BlueTooth_Address[18];
        public fixed byte Bootloader_version[16];
        public fixed byte Firmware_version[16];
        public fixed byte Type_ID[12];
    }
}
