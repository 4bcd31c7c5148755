/*
 * Wraps a serial port as a Stream; the port opens on construction and is disposed with the stream.
 * Each Read fetches one answer through SerialComm.ReadAnswer, and Write passes bytes straight to
 * the port. Seeking, length and position are not supported.
 */
using System;
using System.IO;
using System.IO.Ports;
using PrinterConfigurator.Models.commInterfaces;

namespace PrinterConfigurator.Bluetooth
{
    /// <summary>
    /// The stream of a Bluetooth printer's serial port. Read waits up to ReadTimeout for an answer
    /// and returns 0 when none came.
    /// </summary>
    public class BluetoothPortStream : Stream
    {
        private readonly SerialPort port;

        public BluetoothPortStream(string portName)
        {
            port = new SerialPort(portName);
            port.Open();
        }

        public int ReadBufferSize => port.ReadBufferSize;

        /// <summary>
        /// Kept here rather than on the port, since Read passes it to ReadAnswer itself; the
        /// default InfiniteTimeout is negative.
        /// </summary>
        public override int ReadTimeout { get; set; } = SerialPort.InfiniteTimeout;

        public override int WriteTimeout
        {
            get { return port.WriteTimeout; }
            set { port.WriteTimeout = value; }
        }

        public override bool CanTimeout => true;
        public override bool CanRead => true;
        public override bool CanWrite => true;
        public override bool CanSeek => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // A negative timeout becomes int.MaxValue. No answer (null) yields 0 bytes, which
            // Stream readers take as end of stream.
            var answer = SerialComm.ReadAnswer(port, ReadTimeout < 0 ? int.MaxValue : ReadTimeout) ?? new byte[0];
            // At most count bytes of the answer are copied; the rest of that answer is not kept
            // for the next Read.
            var length = Math.Min(count, answer.Length);
            Array.Copy(answer, 0, buffer, offset, length);
            return length;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            port.Write(buffer, offset, count);
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                port.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
