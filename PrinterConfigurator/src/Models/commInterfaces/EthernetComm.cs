/*
 * Talks to the printer over TCP by overriding StreamComm's Exchange and Close. Exchange opens a
 * TcpClient to IpAddress:Port on demand, sends the bytes on its socket, reads the answer through
 * the inherited ReadAnswer using the socket's Available count and Receive, and then drops the
 * client unless the connection is kept permanent.
 */
using System.Net.Sockets;
using PrinterConfigurator.Properties;

namespace PrinterConfigurator.Models.commInterfaces
{
    /// <summary>
    /// The printer's TCP port. The connection stays open between exchanges only when
    /// IsPermanentConnection is set.
    /// </summary>
    public class EthernetComm : StreamComm
    {
        private TcpClient client;

        public string IpAddress { get; set; } = "";

        public int Port { get; set; } = 9100;

        public bool IsPermanentConnection { get; set; }

        public override string Name => "Ethernet";

        public override string FullName => Name + ", address: " + IpAddress + ":" + Port;

        public override void LoadSettings()
        {
            IpAddress = Settings.Default.EthernetIpAddress;
            Port = Settings.Default.EthernetPort;
            IsPermanentConnection = Settings.Default.EthernetPermanentConnection;
        }

        public override void SaveSettings()
        {
            Settings.Default.EthernetIpAddress = IpAddress;
            Settings.Default.EthernetPort = Port;
            Settings.Default.EthernetPermanentConnection = IsPermanentConnection;
            Settings.Default.Save();
        }

        public void CloseSocket()
        {
            client?.Close();
            client = null;
        }

        protected override void Close()
        {
            CloseSocket();
        }

        protected override byte[] Exchange(byte[] bytes, bool read, int timeout)
        {
            if (client == null)
            {
                // A failed connect throws here, before the try, so client stays null and the next
                // exchange tries again.
                client = new TcpClient(IpAddress, Port);
            }
            try
            {
                var socket = client.Client;
                socket.Send(bytes);
                return read ? ReadAnswer(() => socket.Available, (b, o, c) => socket.Receive(b, o, c, SocketFlags.None), timeout) : null;
            }
            finally
            {
                // This finally block runs even when Send or the read throws, so a non-permanent
                // socket is closed after every exchange.
                if (!IsPermanentConnection)
                {
                    CloseSocket();
                }
            }
        }
    }
}
