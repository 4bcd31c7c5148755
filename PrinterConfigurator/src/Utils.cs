using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PrinterConfigurator
{
    /// <summary>
    /// The log's hex dump, the logo conversion, the input checks of the panels and the CRC-32 of
    /// the firmware upload.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Appends the title and a hex dump of the bytes, 16 a line; null bytes are shown as none.
        /// </summary>
        public static void FormatLine(ref string line, string title, byte[] bytes)
        {
            var sb = new StringBuilder(line).Append(title).Append(Environment.NewLine);
            if (bytes == null)
            {
                sb.Append("none").Append(Environment.NewLine);
            }
            else
            {
                for (int i = 0; i < bytes.Length; i += 16)
                {
                    var count = Math.Min(16, bytes.Length - i);
                    sb.Append(BitConverter.ToString(bytes, i, count).Replace('-', ' ')).Append(Environment.NewLine);
                }
            }
            line = sb.ToString();
        }

        /// <summary>
        /// The picture scaled to the size as a 1-bpp bitmap, the printer's logo format: a pixel
        /// darker than mid grey is black, any other (or transparent) pixel white.
        /// </summary>
        public static Bitmap ConvertToProperFormat(Bitmap bitmap, Size size)
        {
            using (var scaled = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(scaled))
                {
                    g.Clear(Color.White);
                    g.DrawImage(bitmap, 0, 0, size.Width, size.Height);
                }
                var result = new Bitmap(size.Width, size.Height, PixelFormat.Format1bppIndexed);
                var data = result.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
                var row = new byte[data.Stride];
                for (int y = 0; y < size.Height; y++)
                {
                    Array.Clear(row, 0, row.Length);
                    for (int x = 0; x < size.Width; x++)
                    {
                        // The default palette of a 1-bpp bitmap is black (0) and white (1).
                        if (scaled.GetPixel(x, y).GetBrightness() >= 0.5f)
                        {
                            row[x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
                result.UnlockBits(data);
                return result;
            }
        }

        /// <summary>
        /// A dotted IPv4 address.
        /// </summary>
        public static bool IpAddress(string text, bool cancelOnError, object sender, CancelEventArgs e, ErrorProvider errorProvider)
        {
            var valid = Regex.IsMatch(text, @"^\d{1,3}(\.\d{1,3}){3}$") && IPAddress.TryParse(text, out _);
            return SetError(valid, "Enter an IP address such as 192.168.1.100.", cancelOnError, sender, e, errorProvider);
        }

        public static bool TextBoxIsEmpty(string text, bool cancelOnError, object sender, CancelEventArgs e, ErrorProvider errorProvider)
        {
            return !SetError(!string.IsNullOrWhiteSpace(text), "The value cannot be empty.", cancelOnError, sender, e, errorProvider);
        }

        /// <summary>
        /// A type ID is 2 or 3, the values the product info shows.
        /// </summary>
        public static bool TypeId(string text, bool cancelOnError, object sender, CancelEventArgs e, ErrorProvider errorProvider)
        {
            return SetError(text == "2" || text == "3", "Type ID must be 2 or 3.", cancelOnError, sender, e, errorProvider);
        }

        /// <summary>
        /// Six hex pairs split by ':'.
        /// </summary>
        public static bool IsValidMAC(string text, bool cancelOnError, object sender, CancelEventArgs e, ErrorProvider errorProvider)
        {
            var valid = Regex.IsMatch(text, "^([0-9A-Fa-f]{2}:){5}[0-9A-Fa-f]{2}$");
            return SetError(valid, "Enter a MAC address such as 00:11:22:33:44:55.", cancelOnError, sender, e, errorProvider);
        }

        /// <summary>
        /// Sets or clears the sender's error; an error cancels the event when asked to.
        /// </summary>
        private static bool SetError(bool valid, string error, bool cancelOnError, object sender, CancelEventArgs e, ErrorProvider errorProvider)
        {
            errorProvider.SetError((Control)sender, valid ? string.Empty : error);
            e.Cancel = !valid && cancelOnError;
            return valid;
        }

        /// <summary>
        /// One step of the standard CRC-32 (reflected, polynomial 0xEDB88320) without the final
        /// inversion, so calls chain from uint.MaxValue.
        /// </summary>
        public static uint calc_crc32(byte[] data, uint crc)
        {
            foreach (var b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
