using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace RALREVEX.Tests
{
    /// <summary>
    /// The device configuration RALREVEX lists and opens: the file named by the registry value
    /// HKLM\SOFTWARE\POSfor.NET\Configuration (stubs/install.sh writes it) gets one CPCLSO device
    /// that prints into a FILE, and its former content is put back afterwards.
    /// </summary>
    public sealed class Installation : IDisposable
    {
        public const string LogicalName = "RalCpcl";
        private readonly string configuration;
        private readonly byte[] formerConfiguration;

        public Installation()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET"))
            {
                configuration = key == null ? null : key.GetValue("Configuration") as string;
            }
            if (configuration == null)
                throw new InvalidOperationException(@"HKLM\SOFTWARE\POSfor.NET\Configuration is not set: run stubs/install.sh first");
            if (File.Exists(configuration))
                formerConfiguration = File.ReadAllBytes(configuration);
            Output = Path.Combine(Path.GetTempPath(), "RALREVEX.Tests-" + Guid.NewGuid().ToString("N") + ".prn");
            Write("OFF");
        }

        /// <summary>The file the device prints into.</summary>
        public string Output { get; private set; }

        /// <summary>
        /// Rewrites the configuration: the device's EnableAuditLog is auditLog, and it prints into
        /// Output or, given a printerPort, to the printer stand-in listening there on 127.0.0.1.
        /// </summary>
        public void Write(string auditLog, int printerPort = 0)
        {
            File.WriteAllText(configuration,
                "<PointOfServiceConfig>\n" +
                "  <ServiceObject Name=\"CPCLSO\" Type=\"PosPrinter\">\n" +
                "    <Device HardwarePath=\"\">\n" +
                "      <LogicalName Name=\"" + LogicalName + "\" />\n" +
                (printerPort == 0 ? Property("interface", "FILE") + Property("PortName", Output)
                    : Property("interface", "ETHERNET") + Property("PortName", "127.0.0.1") + Property("portNumber", printerPort.ToString())) +
                Property("pollingInterval", "1") +
                Property("units", "Dots") +
                Property("labellength", "400") +
                Property("pagewidth", "576") +
                Property("DPI", "203") +
                Property("trackingmode", "CONTINUOUS") +
                Property("mediatype", "DIRECT") +
                Property("isCutterEquipped", "YES") +
                Property("lHomeLeft", "0") +
                Property("lHomeTop", "0") +
                Property("EnableAuditLog", auditLog) +
                "    </Device>\n" +
                "  </ServiceObject>\n" +
                "</PointOfServiceConfig>\n");
        }

        /// <summary>
        /// Everything the device has printed so far, less the status queries (ESC h) that the
        /// service object's poll sends at its own times.
        /// </summary>
        public string Printed()
        {
            if (!File.Exists(Output))
                return "";
            using (var stream = new FileStream(Output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream, Encoding.ASCII))
                return reader.ReadToEnd().Replace("\u001bh", "");
        }

        public void Dispose()
        {
            if (formerConfiguration != null)
                File.WriteAllBytes(configuration, formerConfiguration);
            else
                File.Delete(configuration);
            File.Delete(Output);
        }

        private static string Property(string name, string value)
        {
            return "      <Property Name=\"" + name + "\" Value=\"" + value + "\" />\n";
        }
    }
}
