using System;
using System.Linq;

namespace PrinterConfigurator
{
    /// <summary>
    /// One command of the printer protocol: its bytes and whether an answer is read.
    /// Commands are equal when their names are, so a filled clone still matches its template.
    /// </summary>
    public class Command
    {
        public string Name;
        public bool Complete;
        public bool Read;
        public byte[] Bytes = new byte[0];

        public Command Clone()
        {
            return new Command { Name = Name, Complete = Complete, Read = Read, Bytes = (byte[])Bytes.Clone() };
        }

        public void Append(byte b)
        {
            Append(new[] { b });
        }

        public void Append(byte[] bytes)
        {
            Bytes = Append(Bytes, bytes);
        }

        public static byte[] Append(byte[] a, byte[] b)
        {
            return a.Concat(b).ToArray();
        }

        /// <summary>
        /// Appends the data, then one CRC-8 byte of all the command's bytes.
        /// </summary>
        public void AppendWithCRC(byte[] data)
        {
            Append(data);
            Append(Crc8(Bytes, Bytes.Length));
        }

        /// <summary>
        /// True when the response's last byte is the CRC-8 of the bytes before it.
        /// </summary>
        public bool CheckCRC(byte[] response)
        {
            return response != null && response.Length > 0 && response[response.Length - 1] == Crc8(response, response.Length - 1);
        }

        /// <summary>
        /// CRC-8, polynomial 0x07, initial value 0, over the first count bytes.
        /// </summary>
        public static byte Crc8(byte[] bytes, int count)
        {
            byte crc = 0;
            for (int i = 0; i < count; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ 0x07) : (byte)(crc << 1);
                }
            }
            return crc;
        }

        public override bool Equals(object obj)
        {
            return obj is Command other && other.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name == null ? 0 : Name.GetHashCode();
        }
    }
}
