// Stand-in for a network label printer: there is no printer here, so this program plays one on
// this machine. It answers the discovery datagram (the query of DeviceManager's
// NetworkPrinterSearch: 2E 2C 3A 01 00 00) with "2E 2C 3A 02" followed by the NUL-terminated
// ASCII fields PRODUCT_NAME=, PORT_NUMBER= and SYSTEM_NAME=; it accepts print jobs on a TCP port
// and appends every byte it receives to a file; and it answers each status query ESC 'h'
// (bytes 27, 104) on that connection with one status byte.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    internal static class Program
    {
        private const string Usage =
            "usage: PrinterStandIn.exe [--address 127.0.0.1] [--discovery-port 4201] [--port 9100]\n" +
            "                          [--file printed.bin] [--product \"MX 400\"] [--system STANDIN] [--status 0]\n" +
            "A port of 0 takes a free port. The first output line is:\n" +
            "address=<address> discovery=<udp port> port=<tcp port> file=<full path>";

        private static readonly object fileLock = new object();
        private static string file;
        private static byte status;

        private static int Main(string[] args)
        {
            var options = new Dictionary<string, string> {
                { "--address", "127.0.0.1" }, { "--discovery-port", "4201" }, { "--port", "9100" },
                { "--file", "printed.bin" }, { "--product", "MX 400" }, { "--system", "STANDIN" }, { "--status", "0" } };
            IPAddress address;
            int discoveryPort, port;
            try
            {
                for (int i = 0; i < args.Length; i += 2)
                {
                    if (!options.ContainsKey(args[i]) || i + 1 >= args.Length)
                        throw new ArgumentException(args[i]);
                    options[args[i]] = args[i + 1];
                }
                address = IPAddress.Parse(options["--address"]);
                discoveryPort = ushort.Parse(options["--discovery-port"]);
                port = ushort.Parse(options["--port"]);
                status = byte.Parse(options["--status"]);
                file = Path.GetFullPath(options["--file"]);
            }
            catch (Exception)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var printListener = new TcpListener(address, port);
            printListener.Start();
            var discovery = new UdpClient(new IPEndPoint(address, discoveryPort));
            port = ((IPEndPoint)printListener.LocalEndpoint).Port;
            discoveryPort = ((IPEndPoint)discovery.Client.LocalEndPoint).Port;
            Console.WriteLine("address={0} discovery={1} port={2} file={3}", address, discoveryPort, port, file);
            Console.Out.Flush();

            var answer = new List<byte> { 0x2E, 0x2C, 0x3A, 0x02 };
            answer.AddRange(Encoding.ASCII.GetBytes("PRODUCT_NAME=" + options["--product"] + "\0PORT_NUMBER=" + port +
                "\0SYSTEM_NAME=" + options["--system"] + "\0"));
            new Thread(() => AnswerDiscovery(discovery, answer.ToArray())) { IsBackground = true }.Start();
            while (true)
            {
                TcpClient client = printListener.AcceptTcpClient();
                new Thread(() => Print(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Answers every datagram that starts with the discovery query header.
        /// </summary>
        private static void AnswerDiscovery(UdpClient discovery, byte[] answer)
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] query = discovery.Receive(ref from);
                if (query.Length >= 4 && query[0] == 0x2E && query[1] == 0x2C && query[2] == 0x3A && query[3] == 0x01)
                    discovery.Send(answer, answer.Length, from);
            }
        }

        /// <summary>
        /// Appends what the client sends to the file and answers ESC 'h' with the status byte,
        /// until the client closes the connection.
        /// </summary>
        private static void Print(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var buffer = new byte[4096];
                int read, last = -1;
                try
                {
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (fileLock)
                        {
                            using (var output = new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                                output.Write(buffer, 0, read);
                        }
                        for (int i = 0; i < read; i++)
                        {
                            if (last == 27 && buffer[i] == 104)
                                stream.WriteByte(status);
                            last = buffer[i];
                        }
                    }
                }
                catch (IOException)
                {
                    // The client went away; its bytes are already in the file.
                }
            }
        }
    }
}
