/*
 * Sets up the printer processes and a POS for .NET configuration that lists them, once for the
 * "printer" test collection, and tears both down afterwards. The constructor starts the printers
 * first because the configuration needs their ports and the USB pseudo-terminal path. It then
 * writes Configuration.xml into a fresh temporary folder and points the registry values at it,
 * saving the old values for Dispose to restore. PrinterOutput lets tests capture what a printer or
 * the FILE port wrote during a call, counted from a mark taken before the call, with status
 * queries removed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.PointOfService;
using Microsoft.Win32;
using Xunit;

namespace PosPrinterSO.Tests
{
    /// <summary>
    /// Binds the collection name used by DeviceTests to one shared PrinterFixture.
    /// </summary>
    [CollectionDefinition("printer")]
    public class PrinterCollection : ICollectionFixture<PrinterFixture>
    {
    }

    /// <summary>
    /// Printer stand-ins on loopback and a device configuration like DeviceManager's for them:
    /// CPCLLabel (ETHERNET, labels, audit log on, cutter), CPCLFile (FILE, continuous, no cutter),
    /// CPCLCover (a printer whose cover is open and paper out), CPCLPoll (polled every second),
    /// CPCLGone (nothing listens) and CPCLUsb (a USB printer). The registry's Configuration and log
    /// Location values point at a temporary folder while the tests run and are put back afterwards,
    /// as is bin/Font.xml.
    /// </summary>
    public sealed class PrinterFixture : IDisposable
    {
        /// <summary>
        /// The log Location is set under both the plain key and the Wow6432Node key, which covers a
        /// host that reads either registry view.
        /// </summary>
        private static readonly string[] LoggingKeys = { @"SOFTWARE\POSfor.Net\Logging", @"SOFTWARE\Wow6432Node\POSfor.Net\Logging" };
        private const string PosKey = @"SOFTWARE\POSfor.NET";

        /// <summary>
        /// Every process started through StartProcess; Dispose kills and awaits each one.
        /// </summary>
        private readonly List<Process> printers = new List<Process>();
        /// <summary>
        /// Registry values as they were before SetValue changed them, keyed "key|name"; null means
        /// the value did not exist.
        /// </summary>
        private readonly Dictionary<string, object> savedValues = new Dictionary<string, object>();
        private readonly string fontXml;
        /// <summary>
        /// Whether bin/Font.xml existed before the tests ran, so Dispose deletes it only when the
        /// tests created it.
        /// </summary>
        private readonly bool fontXmlExisted;

        public PrinterFixture()
        {
            Bin = Path.GetDirectoryName(typeof(PrinterFixture).Assembly.Location);
            // A GUID in the name keeps each run's folder apart from any other run's.
            Folder = Path.Combine(Path.GetTempPath(), "PosPrinterSO.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            fontXml = Path.Combine(Bin, "Font.xml");
            fontXmlExisted = File.Exists(fontXml);

            // Port 0 lets each printer take a free port, which is read back into Port; Cover
            // starts with status byte 6 and the others with 0.
            Label = StartPrinter("label", 0);
            Cover = StartPrinter("cover", 6);
            Poll = StartPrinter("poll", 0);
            Usb = StartUsbPrinter("usb");
            // FileOutput has no process behind it: file.prn is CPCLFile's PortName, so the service
            // object's output lands there.
            FileOutput = new PrinterOutput(Path.Combine(Folder, "file.prn"), null);

            // The configuration is written only after all printers run, since it needs the Label,
            // Cover and Poll ports and the USB device path.
            string configuration = Path.Combine(Folder, "Configuration.xml");
            WriteConfiguration(configuration);
            SetValue(PosKey, "Configuration", configuration);
            foreach (string key in LoggingKeys)
            {
                SetValue(key, "Location", Folder);
            }
        }

        public string Bin { get; private set; }
        public string Folder { get; private set; }
        public PrinterOutput Label { get; private set; }
        public PrinterOutput Cover { get; private set; }
        public PrinterOutput Poll { get; private set; }
        /// <summary>A USB printer: a raw pseudo-terminal whose path is the HardwarePath.</summary>
        public PrinterOutput Usb { get; private set; }
        public PrinterOutput FileOutput { get; private set; }
        public string AuditLog { get { return Path.Combine(Folder, "CPCLSO_Audit.log"); } }

        /// <summary>
        /// Creates the service object of the logical device through PosExplorer, as a host does.
        /// </summary>
        public PosPrinter Create(string logicalName)
        {
            PosExplorer explorer = new PosExplorer();
            // A logical name missing from the configuration fails at Assert.NotNull, not later in
            // CreateInstance.
            DeviceInfo device = explorer.GetDevice(DeviceType.PosPrinter, logicalName);
            Assert.NotNull(device);
            return (PosPrinter)explorer.CreateInstance(device);
        }

        /// <summary>
        /// Created, opened, claimed and enabled.
        /// </summary>
        public PosPrinter Enable(string logicalName)
        {
            // Open, Claim and enable run in the order UnifiedPOS requires before output calls;
            // Claim waits up to 1000 ms.
            PosPrinter printer = Create(logicalName);
            printer.Open();
            printer.Claim(1000);
            printer.DeviceEnabled = true;
            return printer;
        }

        public void Dispose()
        {
            foreach (Process printer in printers)
            {
                if (!printer.HasExited)
                {
                    printer.Kill();
                }
                // WaitForExit makes sure each process has ended before its files are deleted
                // below.
                printer.WaitForExit();
            }
            foreach (KeyValuePair<string, object> saved in savedValues)
            {
                // The saved key splits back into registry path and value name at the '|'.
                string[] keyAndName = saved.Key.Split('|');
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyAndName[0]))
                {
                    // A null saved value means the name did not exist before, so it is removed
                    // rather than set; passing false avoids an error if it is already gone.
                    if (saved.Value == null)
                    {
                        key.DeleteValue(keyAndName[1], false);
                    }
                    else
                    {
                        key.SetValue(keyAndName[1], saved.Value);
                    }
                }
            }
            // A Font.xml that was there before is left as the tests left it; only one the tests
            // created is removed.
            if (!fontXmlExisted && File.Exists(fontXml))
            {
                File.Delete(fontXml);
            }
            // The recursive delete removes the configuration, logs and captured output together.
            Directory.Delete(Folder, true);
        }

        private void SetValue(string keyName, string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyName))
            {
                // The old value is recorded before the write so Dispose can restore it.
                savedValues[keyName + "|" + name] = key.GetValue(name);
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Starts the printer stand-in with the given status byte on the port, or on a free one.
        /// </summary>
        public PrinterOutput StartPrinter(string name, int status, int port = 0)
        {
            string file = Path.Combine(Folder, name + ".prn");
            string line;
            // With --port 0 the printer picks its own port, which is why the port is read back
            // from its first output line.
            Process printer = StartProcess("mono",
                "\"" + Path.Combine(Bin, "PrinterStandIn.exe") + "\" --port " + port + " --discovery-port 0 --status " + status + " --file \"" + file + "\"", out line);
            // The third space-separated word of that line holds "port=" and the number; for
            // example, a word "port=5000" gives 5000.
            port = int.Parse(line.Split(' ')[2].Substring("port=".Length));
            return new PrinterOutput(file, printer) { Port = port };
        }

        /// <summary>
        /// Opens a raw pseudo-terminal that plays a USB printer: it appends what it receives to the
        /// file and answers each status query ESC 'h' with the status byte 0.
        /// </summary>
        private PrinterOutput StartUsbPrinter(string name)
        {
            string file = Path.Combine(Folder, name + ".prn");
            string device;
            // The script sets the slave side raw so bytes pass unchanged and prints its device
            // path as the first line. It then appends each chunk read from the master to the file
            // without buffering, and writes a 0 byte back whenever a chunk holds ESC h.
            Process printer = StartProcess("python3", "-c \"" +
                "import os, pty, sys, tty\n" +
                "master, slave = pty.openpty()\ntty.setraw(slave)\nprint(os.ttyname(slave), flush=True)\n" +
                "out = open(sys.argv[1], 'ab', 0)\n" +
                "while True:\n  data = os.read(master, 4096)\n  out.write(data)\n" +
                "  if b'\\x1bh' in data: os.write(master, b'\\x00')\n\" \"" + file + "\"", out device);
            // The printed slave path becomes Device, which WriteConfiguration uses as CPCLUsb's
            // HardwarePath.
            return new PrinterOutput(file, printer) { Device = device };
        }

        /// <summary>
        /// Starts a printer process, killed on Dispose, and reads the first line it writes.
        /// </summary>
        private Process StartProcess(string program, string arguments, out string firstLine)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            // Output is redirected only to read the first line; ReadLine blocks until the process
            // has written it, so the printer is listening or open when this returns.
            start.RedirectStandardOutput = true;
            Process printer = Process.Start(start);
            printers.Add(printer);
            firstLine = printer.StandardOutput.ReadLine();
            return printer;
        }

        private void WriteConfiguration(string path)
        {
            XmlDocument xml = new XmlDocument();
            // One CPCLSO service object of type PosPrinter holds all six devices.
            XmlElement serviceObject = (XmlElement)xml.AppendChild(xml.CreateElement("PointOfServiceConfig"))
                .AppendChild(xml.CreateElement("ServiceObject"));
            serviceObject.SetAttribute("Name", "CPCLSO");
            serviceObject.SetAttribute("Type", "PosPrinter");
            AddNetworkDevice(serviceObject, "CPCLLabel", "127.0.0.1", Label.Port, "On", "60");
            // Apart from CPCLLabel, each network device's hardware path adds its logical name to
            // the loopback address, so the paths differ although all four share PortName
            // 127.0.0.1.
            AddNetworkDevice(serviceObject, "CPCLCover", "127.0.0.1_CPCLCover", Cover.Port, "Off", "60");
            AddNetworkDevice(serviceObject, "CPCLPoll", "127.0.0.1_CPCLPoll", Poll.Port, "Off", "1");
            // FreePort releases its port at once, so nothing answers there.
            AddNetworkDevice(serviceObject, "CPCLGone", "127.0.0.1_CPCLGone", FreePort(), "Off", "60");
            XmlElement file = AddDevice(serviceObject, "CPCLFile", FileOutput.File, new Dictionary<string, string>
            {
                { "PortName", FileOutput.File }, { "PortType", "File" }, { "ModelName", "RW 420" }, { "interface", "FILE" }
            });
            // CPCLFile is continuous, has no cutter and has a home top of 0.
            AddSettings(file, "Continuous", "Off", "60", "No", "0");
            XmlElement usb = AddDevice(serviceObject, "CPCLUsb", Usb.Device, new Dictionary<string, string>
            {
                { "PortType", "USB" }, { "ModelName", "MX 400" }, { "interface", "USB" }
            });
            // CPCLUsb has no PortName; its hardware path is the pseudo-terminal.
            AddSettings(usb, "Non Continuous", "Off", "60", "Yes", "30");
            xml.Save(path);
        }

        private void AddNetworkDevice(XmlElement serviceObject, string name, string hardwarePath, int port, string auditLog, string pollingInterval)
        {
            XmlElement device = AddDevice(serviceObject, name, hardwarePath, new Dictionary<string, string>
            {
                { "PortType", "IP/WiFi" }, { "PortName", "127.0.0.1" }, { "ModelName", "MX 400" }, { "DNSName", "standin" },
                { "interface", "ETHERNET" }, { "portNumber", port.ToString() }
            });
            // Network devices are non-continuous with a cutter and home top 30; only the audit log
            // and polling interval vary between them.
            AddSettings(device, "Non Continuous", auditLog, pollingInterval, "Yes", "30");
        }

        /// <summary>
        /// The settings DeviceManager writes for every CPCL device, after the port ones.
        /// </summary>
        private static void AddSettings(XmlElement device, string trackingMode, string auditLog, string pollingInterval, string cutter, string homeTop)
        {
            // These values show up in the expected output: labellength 600 and pagewidth 576 make
            // the form header, lHomeLeft 10 and defaultfont 7 shape the TEXT commands, and
            // lHomeTop sets the first line's y.
            AddProperties(device, new Dictionary<string, string>
            {
                { "ItemList", "" }, { "units", "Dots" }, { "labellength", "600" }, { "pagewidth", "576" }, { "darkness", "10" },
                { "pollingInterval", pollingInterval }, { "EnableAuditLog", auditLog }, { "printspeed", "3" },
                { "isCutterEquipped", cutter }, { "NotifyTearOff", "Yes" }, { "operationmode", "Tear Off" },
                { "lHomeLeft", "10" }, { "lHomeTop", homeTop }, { "mediatype", "Direct" }, { "trackingmode", trackingMode },
                { "DPI", "203" }, { "RecLinesToPaperCut", "2" }, { "defaultfontsize", "0" }, { "defaultfont", "7" }
            });
        }

        private static XmlElement AddDevice(XmlElement serviceObject, string name, string hardwarePath, Dictionary<string, string> properties)
        {
            XmlDocument xml = serviceObject.OwnerDocument;
            XmlElement device = (XmlElement)serviceObject.AppendChild(xml.CreateElement("Device"));
            ((XmlElement)device.AppendChild(xml.CreateElement("LogicalName"))).SetAttribute("Name", name);
            device.SetAttribute("HardwarePath", hardwarePath);
            AddProperties(device, properties);
            return device;
        }

        private static void AddProperties(XmlElement device, Dictionary<string, string> properties)
        {
            foreach (KeyValuePair<string, string> property in properties)
            {
                // Each pair becomes its own Property element, in the dictionary's enumeration
                // order.
                XmlElement element = (XmlElement)device.AppendChild(device.OwnerDocument.CreateElement("Property"));
                element.SetAttribute("Name", property.Key);
                element.SetAttribute("Value", property.Value);
            }
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the system pick a free loopback port, and stopping the
            // listener frees it for the configuration to name.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// What a printer stand-in (or the FILE port) wrote to its file.
    /// </summary>
    public sealed class PrinterOutput
    {
        /// <summary>
        /// ESC h, the status query; Read removes it from the captured text.
        /// </summary>
        private const string StatusQuery = "\u001bh";
        /// <summary>
        /// The file length when the current During call started; Read returns only bytes after it.
        /// </summary>
        private long mark;

        public PrinterOutput(string file, Process process)
        {
            File = file;
            Process = process;
        }

        public string File { get; private set; }
        public Process Process { get; private set; }
        public int Port { get; set; }
        public string Device { get; set; }

        /// <summary>
        /// Runs the action and returns what was printed meanwhile, the status queries left out,
        /// once the output has come to an end (a finished form or the expected text).
        /// </summary>
        public string During(Action action, string end = "PRINT\r\n")
        {
            // Taking the mark before the action leaves out output from earlier calls.
            mark = Length();
            action();
            string printed = string.Empty;
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < deadline)
            {
                Thread.Sleep(50);
                string now = Read();
                // Output counts as finished when two reads 50 ms apart match and end with the
                // given end; after 10 seconds, whatever was read last is returned, finished or
                // not.
                if (now == printed && now.EndsWith(end))
                {
                    break;
                }
                printed = now;
            }
            return printed;
        }

        private long Length()
        {
            // A file not yet created counts as length 0, so everything written to it later is
            // captured.
            return System.IO.File.Exists(File) ? new FileInfo(File).Length : 0;
        }

        private string Read()
        {
            if (!System.IO.File.Exists(File))
            {
                return string.Empty;
            }
            // FileShare.ReadWrite lets the file be read while the printer or service object still
            // holds it open for writing.
            using (FileStream stream = new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(mark, SeekOrigin.Begin);
                // The read runs from the mark to the current end, and ASCII decoding maps each
                // byte to one character of command text.
                byte[] bytes = new byte[stream.Length - mark];
                stream.Read(bytes, 0, bytes.Length);
                return Encoding.ASCII.GetString(bytes).Replace(StatusQuery, string.Empty);
            }
        }
    }
}
