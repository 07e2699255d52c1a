using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace DeviceManager.Tests
{
    /// <summary>The printer stand-in (bin/PrinterStandIn.exe) on free loopback ports.</summary>
    internal sealed class PrinterStandIn : IDisposable
    {
        private readonly Process process;
        public readonly int DiscoveryPort;
        public readonly int Port;
        public readonly string File = Path.GetTempFileName();

        public PrinterStandIn(string product)
        {
            process = Process.Start(new ProcessStartInfo("mono",
                string.Format("\"{0}\" --port 0 --discovery-port 0 --file \"{1}\" --product \"{2}\"",
                    Path.Combine(Window.Bin, "PrinterStandIn.exe"), File, product))
            { UseShellExecute = false, RedirectStandardOutput = true });
            Match ports = Regex.Match(process.StandardOutput.ReadLine(), @"discovery=(\d+) port=(\d+)");
            DiscoveryPort = int.Parse(ports.Groups[1].Value);
            Port = int.Parse(ports.Groups[2].Value);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            System.IO.File.Delete(File);
        }
    }

    /// <summary>A folder laid out as the kernel lists USB devices (/sys/bus/usb/devices).</summary>
    internal sealed class UsbDevices : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "usb-" + Guid.NewGuid().ToString("N"));

        /// <summary>A device with its ids and, when printer is given, a usblp interface lpN.</summary>
        public void Connect(string device, string vendorId, string productId, string printer)
        {
            Directory.CreateDirectory(Path.Combine(Root, device));
            System.IO.File.WriteAllText(Path.Combine(Root, device, "idVendor"), vendorId + "\n");
            System.IO.File.WriteAllText(Path.Combine(Root, device, "idProduct"), productId + "\n");
            // With no printer, only the interface folder device:1.0 is made, so the device is
            // listed with no usbmisc entry; for example, Connect("1-1", ..., "lp0") creates
            // 1-1:1.0/usbmisc/lp0.
            Directory.CreateDirectory(printer == null ? Path.Combine(Root, device + ":1.0")
                : Path.Combine(Root, device + ":1.0", "usbmisc", printer));
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
