/*
 * Finds network printers by multicast. The two-argument constructor stores the group address and
 * port in static fields and joins the group on the host's IPv4 addresses. SearchPrinter then sends
 * a fixed query and listens for replies. Each reply goes through ReceiveCallback, which appends
 * the sender's serialized address to receivediparray, bumps ipcount and sets allDone so the search
 * loop can decide whether to keep listening. Afterwards each stored string becomes dotted IPv4
 * text in printIPList. Socket, group, reply store and events are static, so every instance shares
 * them and a later constructor call replaces the group.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
namespace DeviceManager
{

    /// <summary>
    /// Per-receive state handed to BeginReceiveFrom. SearchPrinter creates a fresh one each round,
    /// so its buffer starts all zero, and the end-of-replies check relies on that.
    /// </summary>
    public class StateObject
    {
        // Client  socket.
        public Socket workSocket = null;
        // Size of receive buffer.
        public const int bufferSize = 1024;
        // Receive buffer.
        public byte[] buffer = new byte[bufferSize];
        // Received data string.
        public StringBuilder sb = new StringBuilder();
    }

    internal class NetworkPrinterSearch
    {
        /// <summary>
        /// Shared by all instances. JoinMulticastGroup sets it, and both the send and every receive
        /// use it.
        /// </summary>
        static Socket mcastSocket;
        static IPAddress mcastAddress;
        static int mcastPort;
        public int noOfPrinters = 0;
        /// <summary>
        /// Reply senders in arrival order, written by ReceiveCallback at index ipcount; it has 100
        /// slots.
        /// </summary>
        public static string[] receivediparray = new string[100];
        public string[] printIPList = new String[100];
        public static ManualResetEvent receiveDone = new ManualResetEvent(true);
        public static ManualResetEvent sendDone = new ManualResetEvent(true);
        /// <summary>
        /// The only event SearchPrinter waits on; ReceiveCallback sets it after storing a reply.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(true);
        /// <summary>
        /// Number of filled receivediparray slots; SearchPrinter zeroes it before each send.
        /// </summary>
        public static int ipcount = 0;
        public static string tempip;
        public static string RecvDataFromCallback;
        public NetworkPrinterSearch()
        {

        }
        /// <summary>
        /// IPAddress.Parse throws on text that is not an address, before anything is stored;
        /// otherwise the group is joined on a newly created static socket.
        /// </summary>
        public NetworkPrinterSearch(string multicastip, int portno)
        {

            mcastAddress = IPAddress.Parse(multicastip);
            mcastPort = portno;
            JoinMulticastGroup();
        }

        /// <summary>
        /// Creates a UDP socket and binds it to the first IPv4 address found, with port 0 so the
        /// system picks the port. It adds group membership on every IPv4 address of the host entry
        /// and skips other address families. Any exception is printed and swallowed, so the socket
        /// may be left unbound or with fewer memberships.
        /// </summary>
        private static void JoinMulticastGroup()
        {
            try
            {
                mcastSocket = new Socket(AddressFamily.InterNetwork,
                                                SocketType.Dgram,
                                         ProtocolType.Udp);
                string HostName = "";
                IPHostEntry Host = Dns.GetHostEntry(HostName);
                int count = Dns.GetHostEntry(HostName).AddressList.Length;
                for (int i = 0; i < count; i++)
                {
                    IPAddress localIP = IPAddress.Parse(Dns.GetHostEntry(HostName).AddressList[i].ToString());
                    if (localIP.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    IPEndPoint endPoint = new IPEndPoint(localIP, 0);
                    // A socket binds once, so only the first IPv4 address becomes the local
                    // endpoint.
                    if (!mcastSocket.IsBound)
                        mcastSocket.Bind(endPoint);
                    MulticastOption mcastOption = new MulticastOption(mcastAddress, localIP);
                    mcastSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, mcastOption);
                }
            }
            catch (Exception ex)
                {
                    Console.WriteLine("\n"+ex.ToString());
                }
            
        }
       
        string IPAddressFromResponse(string response)
        {
            string ipAddress = string.Empty;
            string[] split = response.Split(
            new Char[] { ',' });
            for (int i = 0; i <= split.Length; i++)
            {


                if (i >= 2 && i <= 5)
                {
                    if (i == 5)
                    {
                        ipAddress = ipAddress + split[i];
                    }
                    else
                    {
                        ipAddress = ipAddress + split[i] + ".";

                    }
                }
            }
            return ipAddress;
        }
        /// <summary>
        /// Returns the first resolved address as text; on any failure prints the message and
        /// returns an empty string.
        /// </summary>
        public string GetIPAddress(string dnsName)
        {
            string str = string.Empty;
            try
            {
              return Dns.GetHostEntry(dnsName).AddressList[0].ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
                return string.Empty;
            }
          
            
        }
        /// <summary>
        /// Sends the query, then listens in rounds until a round gets no reply. It waits one more
        /// second and builds printIPList from the first ipcount stored replies, with noOfPrinters
        /// set equal to ipcount.
        /// </summary>
        public void SearchPrinter()
        {
            IPEndPoint ipep;
            byte[] sendbuf = new byte[6] {
                                                0x2E,
                                                0x2C,
                                                0x3A,
                                                0x01,
                                                0x00,
                                                0x00
                                            };   //discovery sending query
            // Restarting at slot 0 overwrites replies from an earlier search.
            ipcount = 0;
            try
            {
                ipep = new IPEndPoint(mcastAddress, mcastPort);



                // Not awaited: SendCallback sets sendDone, but nothing here waits on it, so
                // receiving starts at once.
                mcastSocket.BeginSendTo(sendbuf, 0, sendbuf.Length, SocketFlags.None, ipep, new AsyncCallback(SendCallback), mcastSocket);
                EndPoint tempRemoteEP = new IPEndPoint(IPAddress.Any, 0);
                // Each receive is given a second for ReceiveCallback to signal allDone. A zero
                // first byte in its buffer then means no reply came, and stops the loop.
                try // keep listening until a new reply found until there is no change in new reply to check the end of printer response
                {
                    while (true)
                    {
                        allDone.Reset();
                        StateObject state = new StateObject();
                        state.workSocket = mcastSocket;
                        mcastSocket.BeginReceiveFrom(state.buffer, 0, StateObject.bufferSize, 0,
                        ref tempRemoteEP, new AsyncCallback(ReceiveCallback), state);
                        allDone.WaitOne(1000);

                        if (Encoding.ASCII.GetString(state.buffer)[0] == 0)
                        {
                            break;
                        }
                        else
                        allDone.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("\n"+ex.ToString());
            }
            // A callback that completes during this second is still counted, because ipcount is
            // read after it.
            Thread.Sleep(1000);
            noOfPrinters = ipcount;
            for (int i = 0; i < ipcount; i++)
            {
                // Only the first ipcount slots are rewritten; later slots keep values from earlier
                // searches.
                printIPList[i] = IPAddressFromResponse(receivediparray[i]);
            }
        }
       


        /// <summary>
        /// Completes the receive and records the sender's serialized address at
        /// receivediparray[ipcount]. It keeps the payload as ASCII text in RecvDataFromCallback,
        /// then sets allDone to release SearchPrinter. On an exception the message is printed and
        /// allDone is not set.
        /// </summary>
        public static void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                EndPoint tempEP = new IPEndPoint(IPAddress.Any, 0);
                StateObject state = (StateObject)ar.AsyncState;
                Socket handler = state.workSocket;
                int bytesRead = handler.EndReceiveFrom(ar, ref tempEP);
               
                    tempip = tempEP.Serialize().ToString();
                    receivediparray[ipcount] = tempip;
                    ipcount++;
                RecvDataFromCallback = Encoding.ASCII.GetString(state.buffer);
                allDone.Set();
                

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Finishes the send started in SearchPrinter and sets sendDone; failures are only printed.
        /// </summary>
        public static void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket handler = (Socket)ar.AsyncState;
                int bytesReceived = handler.EndSend(ar);
                sendDone.Set();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Reads datagrams synchronously from the shared socket into a 100-byte buffer and turns
        /// each sender endpoint into text; the socket is closed once the loop exits.
        /// </summary>
        static void ReceiveBroadcastMessages()
        {
            bool done = false;
            byte[] bytes = new Byte[100];
            IPEndPoint ipep = new IPEndPoint(mcastAddress, mcastPort);

            EndPoint tempRemoteEP = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (!done)
                {
                    mcastSocket.ReceiveFrom(bytes, ref tempRemoteEP);
                    IPEndPoint endPoint = (IPEndPoint)tempRemoteEP;
                    string clientip = endPoint.Serialize().ToString();
                }
                mcastSocket.Close();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

    }//printer search class
}
