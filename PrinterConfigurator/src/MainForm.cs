/*
 * Runs the configurator's main window. The constructor pairs each connection with its settings
 * panel and with the log box, and the connection combo box selects which connection every button
 * then uses through CurrentComm. The button handlers build printer byte commands for the character
 * table, the density, uploaded characters, an NV logo, barcodes and the product record, and hand
 * them to Send, which shows the first error and stops there. The product record is kept in the
 * static productInfo, which ProductInfoBytes copies to and from bytes; its firmware version drives
 * the update check. FwUpdater receives the form itself, which implements the control, progress and
 * action interfaces it works with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using PrinterConfigurator.Models.commInterfaces;
using PrinterConfigurator.Properties;
using PrinterConfigurator.SoftwareUpdater;
using PrinterConfigurator.UserControls.commInterfaces;
using PrinterConfigurator.UserControls.factorymode;

namespace PrinterConfigurator
{
    /// <summary>
    /// The main window: the connection, a tab a job, the log of every exchange and the progress of
    /// the firmware upload.
    /// </summary>
    public partial class MainForm : Form, IUIControls, IUIProgress, IFwUpdateActions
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
        /// <summary>
        /// Read is false, so the reset is sent without waiting for an answer.
        /// </summary>
        public static readonly Command cmdResetPrinter = new Command { Name = "Reset printer", Read = false, Bytes = new byte[] { (byte)'R' } };
        // The product record: 'P' answers with its bytes, 'S' is followed by them.
        public static readonly Command cmdGetProductInfo = new Command { Name = "Get product info", Read = true, Bytes = new byte[] { (byte)'P' } };
        public static readonly Command cmdSetProductInfo = new Command { Name = "Set product info", Read = false, Bytes = new byte[] { (byte)'S' } };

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

        /// <summary>
        /// Shared static record that ProductInfoBytes and FirmwareVersion both read in place; it
        /// stays all zeros until product info has been read.
        /// </summary>
        public static ProductInfo productInfo;

        #endregion

        private readonly SerialComm serialComm = new SerialComm();
        private readonly EthernetComm ethernetComm = new EthernetComm();
        private readonly UsbComm usbComm = new UsbComm();
        private readonly BlueToothComm blueToothComm = new BlueToothComm();
        /// <summary>
        /// The order here is the order of the combo box items, and it is also the index order used
        /// by commPanels and CurrentComm.
        /// </summary>
        private readonly ICommInterface[] comms;
        /// <summary>
        /// Must stay parallel to comms: the selected index picks both the connection and the panel
        /// shown for it.
        /// </summary>
        private readonly Control[] commPanels;
        private readonly FwUpdater fwUpdater;
        private readonly AppUpdater appUpdater = new AppUpdater();
        private readonly UploadFirmwarePanel uploadFirmwarePanel;

        public MainForm()
        {
            InitializeComponent();
            comms = new ICommInterface[] { serialComm, ethernetComm, usbComm, blueToothComm };
            foreach (var comm in comms)
            {
                // A TextBox keeps an appended string only up to its first '\0', which the text lines
                // may hold: the hex lines go in an append of their own.
                comm.PrintMsg += (hexLines, textLines) =>
                {
                    textBoxLog.AppendText(textLines);
                    textBoxLog.AppendText(Environment.NewLine + hexLines);
                };
                try
                {
                    // A connection whose settings throw NotSupportedException keeps its defaults,
                    // and the loop goes on with the rest.
                    comm.LoadSettings();
                }
                catch (NotSupportedException)
                {
                }
            }
            commPanels = new Control[]
            {
                new SerialCommPanel(serialComm), new EthernetCommPanel(ethernetComm),
                new UsbCommPanel(usbComm), new BlueToothCommPanel(blueToothComm),
            };
            fwUpdater = new FwUpdater(this);
            uploadFirmwarePanel = new UploadFirmwarePanel(this) { Dock = DockStyle.Fill };
            uploadFirmwarePanel.EnableFwRanges(true);
            uploadFirmwarePanel.EnableBtRanges(true);
            tabPageFirmware.Controls.Add(uploadFirmwarePanel);
            // Items are added in comms order, so item i names comms[i].
            comboBoxConnection.Items.AddRange(comms.Select(c => c.Name).ToArray());
            // Set last: if the change handler runs here, it needs commPanels already built so it
            // can show the first connection's panel.
            comboBoxConnection.SelectedIndex = 0;
        }

        /// <summary>
        /// Valid only while an item is selected; the constructor selects item 0, so -1 is not
        /// reached in normal use.
        /// </summary>
        private ICommInterface CurrentComm => comms[comboBoxConnection.SelectedIndex];

        /// <summary>
        /// Saves every connection's settings before the base handler runs; connections that throw
        /// NotSupportedException are skipped.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            foreach (var comm in comms)
            {
                try
                {
                    comm.SaveSettings();
                }
                catch (NotSupportedException)
                {
                }
            }
            base.OnFormClosing(e);
        }

        private void comboBoxConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            var panel = commPanels[comboBoxConnection.SelectedIndex];
            panelConnection.Controls.Clear();
            panelConnection.Controls.Add(panel);
            string msg = null;
            // Only the USB and Bluetooth panels list devices, and their result decides whether an
            // error is shown. For any other panel, the negated type test short-circuits to true,
            // so msg stays null and no error appears.
            var listed = panel is UsbCommPanel usb ? usb.EnumerateUsbPrinters(out msg)
                : !(panel is BlueToothCommPanel bt) || bt.EnumerateBluetoothPrinters(out msg);
            if (!listed)
            {
                Utils.ShowError(msg);
            }
        }

        /// <summary>
        /// Sends the commands in order through the chosen connection; an error is shown and ends them.
        /// </summary>
        private void Send(params byte[][] commands)
        {
            try
            {
                foreach (var bytes in commands)
                {
                    // Sent with read false, so no answer is awaited and nothing is returned; an
                    // exception here skips every remaining command.
                    CurrentComm.WorkWith(bytes, false);
                }
            }
            catch (Exception ex)
            {
                Utils.ShowError(ex.Message);
            }
        }

        private void buttonApplySettings_Click(object sender, EventArgs e)
        {
            // Two commands in one Send: the ESC t character table from the code page panel, then
            // the density command ending with the selected density index. If the first fails, the
            // second is not sent.
            Send(new byte[] { 0x1B, 0x74, codePagePanel.SelectedValue },
                new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, (byte)printDensityPanel.SelectedIndex });
        }

        private void buttonUploadChars_Click(object sender, EventArgs e)
        {
            if (charUploadPanel.CmdUploadList.Count == 0)
            {
                Utils.ShowWarning("Open a font file first.");
                return;
            }
            // Every prepared command goes out in list order, in one Send, so the first failure
            // stops the upload partway.
            Send(charUploadPanel.CmdUploadList.Select(c => c.Bytes).ToArray());
        }

        private void buttonUploadLogo_Click(object sender, EventArgs e)
        {
            if (logoUploadPanel.LoadedBitmap == null)
            {
                Utils.ShowWarning("Open a picture first.");
                return;
            }
            Send(LogoCommand(logoUploadPanel.LoadedBitmap));
        }

        /// <summary>
        /// FS q 1 xL xH yL yH d...: the picture as an NV bit image, x and y counting bytes, padded
        /// with white; data column by column, each byte 8 vertical dots, the top one in the high bit.
        /// </summary>
        internal static byte[] LogoCommand(Bitmap bitmap)
        {
            // Both sizes are rounded up to whole bytes. For example, a 10×5 picture gives x = 17/8
            // = 2 and y = 12/8 = 1, so the header is 1C 71 01 02 00 01 00, followed by 16 columns
            // of 1 byte each.
            int x = (bitmap.Width + 7) / 8, y = (bitmap.Height + 7) / 8;
            var command = new List<byte> { 0x1C, 0x71, 1, (byte)x, (byte)(x >> 8), (byte)y, (byte)(y >> 8) };
            // Columns run over the padded width x*8, and each one emits y bytes from top to
            // bottom, giving x*8*y data bytes in total.
            for (int column = 0; column < x * 8; column++)
            {
                for (int row = 0; row < y * 8; row += 8)
                {
                    byte dots = 0;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        // Pixels outside the bitmap stay 0, which is white. A pixel counts as a
                        // dot when its brightness is below 0.5, so mid-grey and darker print
                        // black.
                        if (column < bitmap.Width && row + bit < bitmap.Height && bitmap.GetPixel(column, row + bit).GetBrightness() < 0.5f)
                        {
                            // Bit 0 is the topmost of the 8 rows: row+0 sets 0x80, and row+7 sets
                            // 0x01.
                            dots |= (byte)(0x80 >> bit);
                        }
                    }
                    command.Add(dots);
                }
            }
            return command.ToArray();
        }

        private void buttonPrintBarcode_Click(object sender, EventArgs e)
        {
            byte[] data;
            try
            {
                // Data can throw FormatException for content the chosen barcode cannot take; only
                // that case is caught here, and then nothing is sent.
                data = barcodePanel.SelectedBarcode.Data;
            }
            catch (FormatException ex)
            {
                Utils.ShowError(ex.Message);
                return;
            }
            Send(Command.Append(new byte[] { 0x1D, 0x6B }, data));
        }

        private void buttonReadProductInfo_Click(object sender, EventArgs e)
        {
            try
            {
                var answer = CurrentComm.WorkWith(cmdGetProductInfo.Bytes, cmdGetProductInfo.Read);
                // Answers shorter than the 182-byte record (the sum of the packed fields) are
                // rejected. Longer answers are accepted, but only their first 182 bytes are
                // copied.
                if (answer == null || answer.Length < Marshal.SizeOf(typeof(ProductInfo)))
                {
                    throw new Exception("No product info received.");
                }
                // The record is stored before the panel refreshes and editing is enabled.
                ProductInfoBytes = answer;
                productInfoPanel.UpdateUI();
                productInfoPanel.EnableEditableInfo(true);
            }
            catch (Exception ex)
            {
                Utils.ShowError(ex.Message);
            }
        }

        private void buttonWriteProductInfo_Click(object sender, EventArgs e)
        {
            // Nothing is sent while the panel reports an input error. Otherwise 'S' goes out with
            // the current 182 bytes of productInfo.
            if (!productInfoPanel.HasError())
            {
                Send(Command.Append(cmdSetProductInfo.Bytes, ProductInfoBytes));
            }
        }

        /// <summary>
        /// productInfo as the bytes that travel to and from the printer.
        /// </summary>
        internal static unsafe byte[] ProductInfoBytes
        {
            // Copies the pinned struct's memory into a fresh array, so later edits to the array do
            // not touch productInfo.
            get
            {
                var bytes = new byte[sizeof(ProductInfo)];
                fixed (ProductInfo* info = &productInfo)
                {
                    Marshal.Copy((IntPtr)info, bytes, 0, bytes.Length);
                }
                return bytes;
            }
            // Copies the first sizeof(ProductInfo) bytes of value over the whole record.
            // Marshal.Copy throws if value is shorter than that.
            set
            {
                fixed (ProductInfo* info = &productInfo)
                {
                    Marshal.Copy(value, 0, (IntPtr)info, sizeof(ProductInfo));
                }
            }
        }

        private void buttonCheckUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                // The app update is checked first. Any exception, here or in the firmware step,
                // jumps to the single catch, so a failed app check also skips the firmware check.
                if (appUpdater.CheckForUpdate(out Version update))
                {
                    if (Utils.ShowQuestion(Resources.msg_appUpdateIsAvailable + " (" + update + ")"))
                    {
                        appUpdater.Update();
                    }
                }
                else
                {
                    Utils.ShowInfo(Resources.msg_appUpdateIsNotAvailable);
                }
                // The firmware check runs only when the version text parses. "1.2" or "1.2.3"
                // does, but a bare "1" or the empty text from an unread record does not, and then
                // the check is skipped without a message.
                if (Version.TryParse(FirmwareVersion, out Version current))
                {
                    if (fwUpdater.CheckForUpdate(current, out update))
                    {
                        if (Utils.ShowQuestion(Resources.msg_fwUpdateIsAvailable + " (" + update + ")"))
                        {
                            // On acceptance the firmware is downloaded and uploaded right away,
                            // through the same path as the firmware panel.
                            ExecuteProcessFirmwareDownload();
                        }
                    }
                    else
                    {
                        Utils.ShowInfo(Resources.msg_fwNoUpdateIsAvailable);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The printer's firmware version as product info gave it; empty before it was read.
        /// </summary>
        private static unsafe string FirmwareVersion
        {
            get
            {
                // The fixed buffer is pinned, and the text is read up to its first zero byte.
                fixed (byte* version = productInfo.Firmware_version)
                {
                    return Marshal.PtrToStringAnsi((IntPtr)version);
                }
            }
        }

        #region IFwUpdateActions

        public void ExecuteProcessFirmwareFileLoad()
        {
            try
            {
                var file = fwUpdater.LoadFile();
                // A null result means no file was chosen, and nothing changes.
                if (file != null)
                {
                    // The panel shows the file name before the upload starts.
                    uploadFirmwarePanel.FwFilename = file.FileName;
                    uploadFirmwarePanel.FilenameVisible(true);
                    UpdateFirmware(file.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.ShowError(ex.Message);
            }
        }

        public void ExecuteProcessFirmwareDownload()
        {
            try
            {
                var fileName = fwUpdater.Download();
                // A null or empty name means nothing was downloaded, so no upload is attempted.
                if (!string.IsNullOrEmpty(fileName))
                {
                    UpdateFirmware(fileName);
                }
            }
            catch (Exception ex)
            {
                Utils.ShowError(ex.Message);
            }
        }

        private void UpdateFirmware(string fileName)
        {
            // Update clears the flag once the bootloader is uploaded.
            var bootloader = fwUpdater.IsBootloaderUploadFirst;
            // Set before Update so the status label shows which image is uploading while the
            // upload blocks.
            Msg = bootloader ? Resources.msg_uploadingBt : Resources.msg_uploadingFw;
            fwUpdater.Update(fileName);
            // Reached only when Update returns normally; exceptions go to the caller's catch,
            // which shows them instead.
            Utils.ShowInfo(bootloader ? Resources.msb_btUploadComplete : Resources.msb_fwUploadComplete);
        }

        #endregion

        #region IUIControls

        public bool IsShowList() => uploadFirmwarePanel.IsShowList();

        public string[] GetFwRanges() => uploadFirmwarePanel.GetFwRanges();

        public string[] GetBt1Ranges() => uploadFirmwarePanel.GetBt1Ranges();

        public string[] GetBt2Ranges() => uploadFirmwarePanel.GetBt2Ranges();

        /// <summary>
        /// An exchange through the chosen connection; no answer gives no bytes.
        /// </summary>
        public byte[] WorkWith(byte[] bytes, bool read, int timeout)
        {
            // The timeout is passed through unchanged. A missing answer becomes an empty array, so
            // callers can test Length without a null check.
            return CurrentComm.WorkWith(bytes, read, timeout) ?? new byte[0];
        }

        /// <summary>
        /// The form itself is the progress display that the firmware updater reports to.
        /// </summary>
        IUIProgress IUIControls.Progress => this;

        #endregion

        #region IUIProgress

        public string Msg
        {
            get { return labelStatus.Text; }
            set
            {
                labelStatus.Text = value;
                // Refresh repaints the status strip at once, so the text appears even while a long
                // exchange keeps the UI thread busy.
                statusStrip.Refresh();
            }
        }

        public void Set(int max)
        {
            // Leaves marquee mode, so a counted run shows filled blocks from 0 to max.
            progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.Maximum = max;
            progressBar.Value = 0;
        }

        public void Increment()
        {
            // Clamped because ProgressBar.Value cannot exceed Maximum. With Maximum 3 and Value 3,
            // a further step leaves it at 3 instead of throwing.
            progressBar.Value = Math.Min(progressBar.Value + 1, progressBar.Maximum);
            statusStrip.Refresh();
        }

        public void Infinite(bool infinite)
        {
            progressBar.Style = infinite ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }

        public void End()
        {
            // Fills the bar even if fewer steps were counted than Set announced.
            progressBar.Value = progressBar.Maximum;
            Msg = Resources.msg_done;
        }

        #endregion
    }

    /// <summary>
    /// Pairs a table label with the number sent after ESC t; for example, WPC1252 is sent as 16.
    /// </summary>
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
        /// <summary>
        /// With Pack = 1, the fields sit back to back with no padding, 182 bytes in all, in this
        /// exact order on the wire.
        /// </summary>
        public fixed byte ModelName[32];
        public fixed byte Manufacturer[32];
        public fixed byte SerialNumber[20];
        public fixed byte Ethernet_MAC[18];
        public fixed byte WiFi_MAC[18];
        public fixed byte BlueTooth_Address[18];
        public fixed byte Bootloader_version[16];
        /// <summary>
        /// Read as zero-terminated text by FirmwareVersion and then parsed for the firmware update
        /// check.
        /// </summary>
        public fixed byte Firmware_version[16];
        public fixed byte Type_ID[12];
    }
}
