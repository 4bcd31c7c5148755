using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// What the Serial, Ethernet and USB connections share: each exchange is reported as
    /// BlueToothComm reports it, and a failed exchange closes the connection.
    /// </summary>
    public abstract class StreamComm : ICommInterface
    {
        /// <summary>
        /// How long an answer is waited for when WorkWith is given no timeout, in ms.
        /// </summary>
        protected const int DefaultTimeout = 3000;

        public event BlueToothComm.MessageHandler PrintMsg;

        public abstract string Name { get; }

        public abstract string FullName { get; }

        public abstract void LoadSettings();

        public abstract void SaveSettings();

        /// <summary>
        /// Sends the bytes and returns the answer, or null when none came within the timeout.
        /// </summary>
        protected abstract byte[] Exchange(byte[] bytes, bool read, int timeout);

        /// <summary>
        /// Closes what the connection keeps open.
        /// </summary>
        protected abstract void Close();

        public byte[] WorkWith(byte[] bytes, bool read, int timeout = 0)
        {
            var lines = new[] { "", "" };
            byte[] receiveBytes = null;
            try
            {
                receiveBytes = Exchange(bytes, read, timeout > 0 ? timeout : DefaultTimeout);
                Utils.FormatLine(ref lines[0], "Sent:", bytes);
                lines[1] = "Sent:" + Environment.NewLine + MainForm.defaultEncoding.GetString(bytes).TrimEnd('\0');
                if (read)
                {
                    Utils.FormatLine(ref lines[0], "Received:", receiveBytes);
                    lines[1] += Environment.NewLine + "Received:" + Environment.NewLine +
                                (receiveBytes == null ? "" : MainForm.defaultEncoding.GetString(receiveBytes));
                }
            }
            catch
            {
                Close();
                throw;
            }
            finally
            {
                PrintMsg?.Invoke(lines[0] + new string('-', 74) + Environment.NewLine, lines[1]);
            }
            return receiveBytes;
        }

        /// <summary>
        /// Waits up to timeout ms for the first byte, then takes bytes until none follow for 50 ms.
        /// </summary>
        internal static byte[] ReadAnswer(Func<int> available, Func<byte[], int, int, int> read, int timeout)
        {
            var start = Environment.TickCount;
            while (available() == 0)
            {
                if (Environment.TickCount - start > timeout)
                {
                    return null;
                }
                Thread.Sleep(10);
            }
            var answer = new List<byte>();
            for (int count; (count = available()) > 0; Thread.Sleep(50))
            {
                var buffer = new byte[count];
                answer.AddRange(buffer.Take(read(buffer, 0, count)));
            }
            return answer.ToArray();
        }
    }
}
