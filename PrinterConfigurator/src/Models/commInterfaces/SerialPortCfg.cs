/*
 * Converts space-separated key=value text to a dictionary with lower-case keys and back. Apply
 * reads that dictionary, so keys match in any case and unknown keys are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// Serial settings text ("baud=9600 parity=N data=8 stop=1") as a dictionary and back.
    /// </summary>
    public static class SerialPortCfg
    {
        public static Dictionary<string, string> ToDictionary(string settings)
        {
            // Only the first '=' splits, so a key without one maps to "". A key repeated in any
            // case, e.g. "baud=1 BAUD=2", makes ToDictionary throw.
            return settings.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0].ToLowerInvariant(), p => p.Length > 1 ? p[1] : "");
        }

        public static string FromDictionary(Dictionary<string, string> settings)
        {
            return string.Join(" ", settings.Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// Sets the port's baud rate, parity (N, E, O, M, S), data bits and stop bits (1, 1.5, 2).
        /// </summary>
        public static void Apply(SerialPort port, string settings)
        {
            foreach (var setting in ToDictionary(settings))
            {
                switch (setting.Key)
                {
                    case "baud":
                        port.BaudRate = int.Parse(setting.Value);
                        break;
                    case "parity":
                        // "NOEMS" follows the Parity enum order, so "e" becomes E, index 2,
                        // Parity.Even. Any other letter gives -1, and an empty value throws.
                        port.Parity = (Parity)"NOEMS".IndexOf(char.ToUpperInvariant(setting.Value[0]));
                        break;
                    case "data":
                        port.DataBits = int.Parse(setting.Value);
                        break;
                    case "stop":
                        // Only "2" and "1.5" are matched; any other value selects StopBits.One.
                        port.StopBits = setting.Value == "2" ? StopBits.Two : setting.Value == "1.5" ? StopBits.OnePointFive : StopBits.One;
                        break;
                }
            }
        }
    }
}
