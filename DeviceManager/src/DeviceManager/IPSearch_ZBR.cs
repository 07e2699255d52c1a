using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DalleNia.Discovery;

namespace DeviceManager
{
    /// <summary>
    /// Finds network printers: it sends the discovery query to the address and port that
    /// DeviceManager.exe.config names (DiscoveryAddress, DiscoveryPort; a broadcast or multicast
    /// address reaches every printer there) and lists each printer that answers within
    /// DiscoveryTimeout milliseconds.
    /// </summary>
    public class IPSearch_ZBR
    {
        /// <summary>
        /// The discovery query, as NetworkPrinterSearch sends it.
        /// </summary>
        private static readonly byte[] discoveryQuery = new byte[] { 0x2E, 0x2C, 0x3A, 0x01, 0x00, 0x00 };
        /// <summary>
        /// An answer starts with the query's first three bytes and the answer type 0x02.
        /// </summary>
        private const byte answerType = 0x02;

        /// <summary>
        /// Adds one DiscoveredPrinterNetwork per printer that answers, with the fields of its
        /// answer (PRODUCT_NAME, PORT_NUMBER, SYSTEM_NAME) in its DiscoveryDataMap. A printer
        /// already in the list is not added again; answers that cannot be decoded are skipped.
        /// </summary>
        public void StartIPSearch(ref ArrayList printers)
        {
            IPAddress address = IPAddress.Parse(AppSettings.Read("DiscoveryAddress", "255.255.255.255"));
            int port = Convert.ToInt32(AppSettings.Read("DiscoveryPort", "4201"));
            int timeout = Convert.ToInt32(AppSettings.Read("DiscoveryTimeout", "2000"));

            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.EnableBroadcast = true;
                socket.SendTo(discoveryQuery, new IPEndPoint(address, port));
                DateTime end = DateTime.Now.AddMilliseconds(timeout);
                byte[] buffer = new byte[StateObject.bufferSize];
                while (true)
                {
                    int remaining = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (remaining <= 0 || !socket.Poll(remaining * 1000, SelectMode.SelectRead))
                    {
                        break;
                    }
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int length;
                    try
                    {
                        length = socket.ReceiveFrom(buffer, ref from);
                    }
                    catch (SocketException)
                    {
                        // Nothing listens on that port of the address (ICMP port unreachable).
                        continue;
                    }
                    try
                    {
                        DiscoveredPrinterNetwork printer = Decode(((IPEndPoint)from).Address.ToString(), buffer, length);
                        if (!printers.Contains(printer))
                        {
                            printers.Add(printer);
                        }
                    }
                    catch (DiscoveryPacketDecodeException ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes an answer: the header, then NUL-terminated ASCII fields NAME=VALUE.
        /// </summary>
        private static DiscoveredPrinterNetwork Decode(string address, byte[] answer, int length)
        {
            if (length < 4 || answer[0] != discoveryQuery[0] || answer[1] != discoveryQuery[1] ||
                answer[2] != discoveryQuery[2] || answer[3] != answerType)
            {
                throw new DiscoveryPacketDecodeException("Not a discovery answer from " + address);
            }
            DiscoveredPrinterNetwork printer = new DiscoveredPrinterNetwork(address);
            foreach (string field in Encoding.ASCII.GetString(answer, 4, length - 4).Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = field.IndexOf('=');
                if (separator < 1)
                {
                    throw new DiscoveryPacketDecodeException("Bad field '" + field + "' in the discovery answer from " + address);
                }
                printer.DiscoveryDataMap[field.Substring(0, separator)] = field.Substring(separator + 1);
            }
            return printer;
        }
    }
}
