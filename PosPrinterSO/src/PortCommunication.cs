using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace PosPrinterSO
{
    /// <summary>
    /// What every printer port of FenviRio does once it is open: the port is a stream, print data
    /// is written to it and the reply to a status query is read from it. Every call returns 0 on
    /// success, a count of bytes read, or one of the negative codes below, which RaiseErrorMsg turns
    /// into a PosControlException.
    /// </summary>
    public abstract class PortComm
    {
        public const int Success = 0;
        /// <summary>The port, file or host could not be opened.</summary>
        public const int OpenFailed = -1;
        /// <summary>A call was made before OpenPrinter succeeded or after ClosePrinter.</summary>
        public const int NotOpen = -2;
        /// <summary>The data could not be written to the port.</summary>
        public const int WriteFailed = -3;
        /// <summary>The printer sent no reply in time, or closed the connection.</summary>
        public const int NoReply = -4;

        /// <summary>
        /// Milliseconds a status reply may take on a network or serial port.
        /// </summary>
        protected const int ReplyTimeout = 3000;

        protected Stream portStream;

        /// <summary>
        /// Sends the text as it is; CPCL is plain text, so the system's default code page is used.
        /// </summary>
        public int SendDataToPrinter(string data)
        {
            return SendByteDataToPrinter(Encoding.Default.GetBytes(data));
        }

        public int SendByteDataToPrinter(byte[] data)
        {
            if (portStream == null)
            {
                return NotOpen;
            }
            Reconnect();
            try
            {
                portStream.Write(data, 0, data.Length);
                portStream.Flush();
                return Success;
            }
            catch (IOException)
            {
                return WriteFailed;
            }
            catch (ObjectDisposedException)
            {
                return NotOpen;
            }
        }

        /// <summary>
        /// Reads the printer's reply into data and returns the number of bytes read. A port that
        /// cannot be read, such as a file, gives no reply: 0 bytes are read and data stays as it is.
        /// </summary>
        public int RecvByteDataFromPrinter(ref byte[] data)
        {
            if (portStream == null)
            {
                return NotOpen;
            }
            if (!portStream.CanRead)
            {
                return 0;
            }
            try
            {
                int count = portStream.Read(data, 0, data.Length);
                return count > 0 ? count : NoReply;
            }
            catch (IOException)
            {
                return NoReply;
            }
            catch (TimeoutException)
            {
                return NoReply;
            }
            catch (ObjectDisposedException)
            {
                return NotOpen;
            }
        }

        /// <summary>
        /// Called before each send; a port whose connection can be lost opens it again here.
        /// </summary>
        protected virtual void Reconnect()
        {
        }

        public virtual void ClosePrinter()
        {
            if (portStream != null)
            {
                portStream.Close();
                portStream = null;
            }
        }
    }
}

namespace TCPLibraryCommunication
{
    /// <summary>
    /// A network printer (interface ETHERNET or WIFI): a TCP connection to the printer's raw port.
    /// </summary>
    public class EthernetComm : PosPrinterSO.PortComm
    {
        private readonly int portNumber;
        private TcpClient client;
        private string hostName;

        public EthernetComm(int portNumber)
        {
            this.portNumber = portNumber;
        }

        /// <summary>
        /// Connects to the printer; hostName is its IP address or DNS name.
        /// </summary>
        public int OpenPrinter(string hostName, bool overlapped)
        {
            this.hostName = hostName;
            try
            {
                client = new TcpClient();
                client.Connect(hostName, portNumber);
                portStream = client.GetStream();
                portStream.ReadTimeout = ReplyTimeout;
                return Success;
            }
            catch (SocketException)
            {
                client.Close();
                return OpenFailed;
            }
        }

        /// <summary>
        /// A printer that closed the connection (switched off or restarted), or that could not be
        /// reached last time, is connected to again, so that it is reached once it is back.
        /// </summary>
        protected override void Reconnect()
        {
            Socket socket = client.Client;
            if (socket != null && !(socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0))
            {
                return;
            }
            client.Close();
            OpenPrinter(hostName, false);
        }

        public override void ClosePrinter()
        {
            base.ClosePrinter();
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }
}

namespace SerialPortCommunication
{
    /// <summary>
    /// A printer on a serial port (interface SERIAL), such as COM1.
    /// </summary>
    public class SerialPortComm : PosPrinterSO.PortComm
    {
        private SerialPort serialPort;

        public int OpenPrinter(string portName, bool overlapped)
        {
            try
            {
                serialPort = new SerialPort(portName);
                serialPort.ReadTimeout = ReplyTimeout;
                serialPort.Open();
                portStream = serialPort.BaseStream;
                return Success;
            }
            catch (Exception)
            {
                return OpenFailed;
            }
        }

        /// <summary>
        /// Applies the line settings of the device configuration. parity and stopBits carry the
        /// numbers of System.IO.Ports.Parity and StopBits; flowControl is DeviceManager's choice:
        /// 0 none, 1 Xon/Xoff, 2 hardware. timeout is in milliseconds.
        /// </summary>
        public void InitSettings(int baudRate, byte dataBits, byte parity, byte stopBits, int timeout, int flowControl)
        {
            serialPort.BaudRate = baudRate;
            serialPort.DataBits = dataBits;
            serialPort.Parity = (Parity)parity;
            serialPort.StopBits = (StopBits)stopBits;
            if (timeout > 0)
            {
                serialPort.ReadTimeout = timeout;
                serialPort.WriteTimeout = timeout;
            }
            switch (flowControl)
            {
                case 1: serialPort.Handshake = Handshake.XOnXOff; break;
                case 2: serialPort.Handshake = Handshake.RequestToSend; break;
                default: serialPort.Handshake = Handshake.None; break;
            }
        }

        public override void ClosePrinter()
        {
            base.ClosePrinter();
            if (serialPort != null)
            {
                serialPort.Close();
                serialPort = null;
            }
        }
    }
}

namespace BluetoothCommunication
{
    /// <summary>
    /// A Bluetooth printer (interface BLUETOOTH), reached through the serial port that the
    /// Bluetooth serial profile gives it.
    /// </summary>
    public class BlueToothComm : SerialPortCommunication.SerialPortComm
    {
    }
}

namespace FilePortCommunication
{
    /// <summary>
    /// Printing to a file (interface FILE): every byte sent is appended to the file named by
    /// PortName. A file gives no status reply.
    /// </summary>
    public class FILEPortComm : PosPrinterSO.PortComm
    {
        public int OpenPrinter(string fileName, bool overlapped)
        {
            try
            {
                portStream = OpenStream(fileName, overlapped);
                return Success;
            }
            catch (Exception)
            {
                return OpenFailed;
            }
        }

        protected virtual Stream OpenStream(string fileName, bool overlapped)
        {
            return new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite, 4096, overlapped);
        }
    }
}

namespace ParallelPortCommunication
{
    /// <summary>
    /// A printer on a parallel port (interface PARALLEL), opened by its device name, such as LPT1:.
    /// </summary>
    public class ParallelPortComm : FilePortCommunication.FILEPortComm
    {
        private int outBufferSize = 4096;

        /// <summary>
        /// Sets the output buffer size (OutBufferSize of the device configuration) used by the next
        /// OpenPrinter; a size of 0 or less keeps the current one.
        /// </summary>
        public void InitSettings(int outBufferSize)
        {
            if (outBufferSize > 0)
            {
                this.outBufferSize = outBufferSize;
            }
        }

        protected override Stream OpenStream(string fileName, bool overlapped)
        {
            return new FileStream(fileName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, outBufferSize, overlapped);
        }
    }
}

namespace UsbPortCommunication
{
    /// <summary>
    /// A USB printer (interface USB), opened by the device path that DeviceManager found for it
    /// (the device's HardwarePath). The printer class device is read and written.
    /// </summary>
    public class USBPortComm : FilePortCommunication.FILEPortComm
    {
        protected override Stream OpenStream(string fileName, bool overlapped)
        {
            // Unbuffered (size 1): a buffered stream would write the status reply it read back
            // to the printer ahead of the next data.
            return new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, overlapped);
        }

        /// <summary>
        /// Asks the printer for its status byte (ESC 'h') and returns it, or a negative code when
        /// the query cannot be sent or is not answered.
        /// </summary>
        public int GetStatus()
        {
            byte[] reply = new byte[100];
            int result = SendByteDataToPrinter(new byte[] { 27, 104 });
            if (result == Success)
            {
                result = RecvByteDataFromPrinter(ref reply);
            }
            return result < 0 ? result : reply[0];
        }
    }
}
