/*
 * Sends bytes to a Bluetooth printer. Each WorkWith call opens a new port stream on the printer's
 * port, writes the bytes, optionally polls for a reply, and closes the stream. It always raises
 * PrintMsg with a hex log and a text log of the traffic. Loading and saving settings are not
 * supported and throw.
 */
using System;
using System.Threading;
using PrinterConfigurator.Bluetooth;

namespace PrinterConfigurator.Models.commInterfaces
{
    public class BlueToothComm : ICommInterface
    {
        /// <summary>
        /// hexLines carries the formatted log built in lines[0], and textLines carries the decoded
        /// text built in lines[1].
        /// </summary>
        public delegate void MessageHandler(string hexLines, string textLines);

        /// <summary>
        /// A handler must be attached before WorkWith is called, because the finally block invokes
        /// the event directly.
        /// </summary>
        public event MessageHandler PrintMsg;
        public BluetoothPrinter BluetoothPrinter { get; set; }

        #region ICommInterface Members

        public string Name => "BlueTooth";
        public string FullName => Name + ", printer: ";

        public void LoadSettings()
        {
            throw new System.NotSupportedException();
        }

        public void SaveSettings()
        {
            throw new System.NotSupportedException();
        }

        public byte[] WorkWith(byte[] bytes, bool read, int timeout = 0)
        {
            // Index 0 holds the hex log and index 1 the text log. Both start empty so the finally
            // block can log even if the write fails.
            var lines = new[] { "", "" };

            byte[] receiveBytes = null;

            try
            {
                if (BluetoothPrinter == null)
                    throw (new Exception("Bluetooth Printer is not connected"));

                // No connection is kept between calls; the stream is disposed when the call ends.
                using (var myStream = new BluetoothPortStream(BluetoothPrinter.PortName))
                {
                    myStream.WriteTimeout = 5000;
                    myStream.ReadTimeout = 5000;

                    myStream.Write(bytes, 0, bytes.Length);
                    FormSendLines(ref lines, bytes);

                    if (read)
                    {
                        int read_count = 0;
                        var buffer = new byte[myStream.ReadBufferSize];
                        int j=0;
                        // Because && binds tighter than ||, the first read always happens, and
                        // further reads happen only while nothing has arrived, up to five reads in
                        // all. Reads returning 0, 0, then 7 bytes stop after the third read, with
                        // a 200 ms sleep after each read.
                        while (j == 0 || j<5 && read_count == 0 )
                        {
                            read_count = myStream.Read(buffer, 0, buffer.Length);
                            j++;
                            Thread.Sleep(200);
                        }
                        // Only the first non-empty chunk is kept. If all five reads return 0,
                        // receiveBytes stays null and null is returned.
                        if (read_count > 0)
                        {
                            receiveBytes = new byte[read_count];
                            Buffer.BlockCopy(buffer, 0, receiveBytes, 0, read_count);
                        }
                        FormReceiveLines(ref lines, receiveBytes);
                    }
                }
            }
            finally
            {
                // This runs even when an exception is thrown, so the log is still sent before the
                // exception propagates. A row of 74 dashes closes the hex block.
                PrintMsg(lines[0] + new string('-', 74) + Environment.NewLine, lines[1]);
            }
            return receiveBytes;
        }
        public void FormReceiveLines(ref string[] lines, byte[] bytes)
        {
            Utils.FormatLine(ref lines[0], "Received:", bytes);
            // This appends to the text log, and a null reply is decoded as empty text.
            lines[1] += Environment.NewLine + "Received:" + Environment.NewLine + MainForm.defaultEncoding.GetString(bytes ?? new byte[0]);
        }

        public void FormSendLines(ref string[] lines, byte[] bytes)
        {
            Utils.FormatLine(ref lines[0], "Sent:", bytes);
            // This assigns rather than appends, which resets the text log, so it must run before
            // FormReceiveLines. Trailing NUL characters are trimmed from the decoded text.
            lines[1] = "Sent:" + Environment.NewLine +
                       MainForm.defaultEncoding.GetString(bytes).TrimEnd(new[] { '\0' });
        }
        #endregion
    }
}
