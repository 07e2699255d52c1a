/*
 * Exercises the OPOS bridge end to end. The constructor registers the bridge's ProgID under the
 * test logical name. Each test writes a POS for .NET configuration file through Open, which also
 * creates and opens the bridge from the registry. Dispose closes the bridge and puts the registry
 * and temp folder back. Open must run before any bridge call, and printing before ClaimDevice
 * fails. A Recorder handed over as the dispatch object collects the callbacks the bridge raises,
 * and WaitFor polls it until the expected event appears.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace MelraLin.Tests
{
    /// <summary>
    /// Each test configures one CPCLSO device for FenviRio, registers the bridge's ProgID for it as
    /// DeviceManager does, and creates the bridge through the OPOS control stand-in. The registry is
    /// put back afterwards.
    /// </summary>
    public class OPOSPOSPrinterTests : IDisposable
    {
        /// <summary>
        /// Used both as the subkey under the OPOS key and as the LogicalName element of the
        /// generated configuration, so the registry entry and the configuration stay in step.
        /// </summary>
        const String LogicalName = "MelraLinTest";
        const String PosKey = @"SOFTWARE\POSfor.NET";
        const String OleForRetailKey = @"SOFTWARE\OLEforRetail";
        const Int32 PTR_S_RECEIPT = 2;
        /// <summary>
        /// The Recorder formats status updates with this number, so the offline check looks for the
        /// text "SOStatusUpdate 2003".
        /// </summary>
        const Int32 OPOS_PS_OFFLINE = 2003;

        /// <summary>
        /// A fresh GUID in "N" form (32 hex digits, no hyphens) gives every test instance its own
        /// folder, so runs never share output files; Restore deletes it.
        /// </summary>
        readonly String folder = Path.Combine(Path.GetTempPath(), "MelraLin.Tests." + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so Restore can return the machine to the state it was in before the test.
        /// </summary>
        readonly Object oldConfiguration;
        readonly Boolean hadOleForRetail;
        readonly Recorder dispatch = new Recorder();
        OPOSPOSPrinter bridge;
        /// <summary>
        /// Only the offline test starts this process; elsewhere it stays null and Restore skips it.
        /// </summary>
        Process printer;

        public OPOSPOSPrinterTests()
        {
            Directory.CreateDirectory(folder);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PosKey))
            {
                // GetValue yields null when no Configuration value exists, which Restore later
                // treats as "delete the value".
                oldConfiguration = key.GetValue("Configuration");
            }
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(OleForRetailKey))
            {
                // OpenSubKey returns null for a missing key, so this records whether the key
                // existed before the test touched the registry.
                hadOleForRetail = key != null;
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(OposControl.OposControl.OposKey + "\\" + LogicalName))
            {
                // The empty name sets the key's default value, which holds the ProgID for the
                // logical name.
                key.SetValue("", "MelraLin.OPOSPOSPrinter");
            }
        }

        public void Dispose()
        {
            try
            {
                // Null when Open never ran or a test already closed the bridge and cleared the
                // field.
                if (bridge != null)
                {
                    bridge.CloseService();
                }
            }
            finally
            {
                // Runs in finally so the registry and folder are restored even when CloseService
                // throws.
                Restore();
            }
        }

        void Restore()
        {
            // Killed before the folder is deleted, since the process was told to write its output
            // file inside it.
            if (printer != null && !printer.HasExited)
            {
                printer.Kill();
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PosKey))
            {
                if (oldConfiguration != null)
                    key.SetValue("Configuration", oldConfiguration);
                else
                    key.DeleteValue("Configuration", false);
            }
            // If the key existed, only the logical-name subkey added by the constructor is
            // removed; otherwise the whole key is deleted. The false argument makes a missing key
            // no error.
            if (hadOleForRetail)
                Registry.LocalMachine.DeleteSubKeyTree(OposControl.OposControl.OposKey + "\\" + LogicalName, false);
            else
                Registry.LocalMachine.DeleteSubKeyTree(OleForRetailKey, false);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes the device's configuration, points POS for .NET at it, creates the bridge as the
        /// OPOS control does and opens it with the recording dispatch object.
        /// </summary>
        Int32 Open(String interfaceType, String portName, String portNumber, String pageWidth = "576")
        {
            // The device gets the CPCL service object, the given interface and port, the page
            // width and a polling interval of 1; passing a non-numeric page width lets a test
            // force the open to fail.
            String configuration = Path.Combine(folder, "Configuration.xml");
            new XElement("PointOfServiceConfig",
                new XElement("ServiceObject", new XAttribute("Name", "CPCLSO"), new XAttribute("Type", "PosPrinter"),
                    new XElement("Device", new XAttribute("HardwarePath", ""),
                        new XElement("LogicalName", new XAttribute("Name", LogicalName)),
                        Property("interface", interfaceType),
                        Property("PortName", portName),
                        Property("portNumber", portNumber),
                        Property("pagewidth", pageWidth),
                        Property("trackingmode", "CONTINUOUS"),
                        Property("pollingInterval", "1")))).Save(configuration);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PosKey))
            {
                // Replaces the value saved in the constructor, so POS for .NET reads this test's
                // file.
                key.SetValue("Configuration", configuration);
            }

            // The cast throws if the registered ProgID produces anything other than the bridge.
            bridge = (OPOSPOSPrinter)OposControl.OposControl.CreateServiceObject(LogicalName);
            // Returns the OPOS result code, 0 on success.
            return bridge.OpenService("POSPrinter", LogicalName, dispatch);
        }

        static XElement Property(String name, String value)
        {
            return new XElement("Property", new XAttribute("Name", name), new XAttribute("Value", value));
        }

        static void WaitFor(Func<Boolean> condition)
        {
            // At most 200 checks 50 ms apart, about 10 seconds. A timeout raises nothing, so the
            // caller's following assertion reports the failure.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void OpenClaimEnablePrintReachTheFileDevice()
        {
            String output = Path.Combine(folder, "printed.prn");
            Assert.Equal(0, Open("FILE", output, "0"));

            Assert.Equal(0, bridge.ClaimDevice(1000));
            Assert.Equal(0, bridge.SetPropertyNumber(OPOSPOSPrinter.PIDX_DeviceEnabled, 1));
            Assert.Equal(0, bridge.PrintNormal(PTR_S_RECEIPT, "BRIDGED\n"));
            // Closing before reading the file ensures the output is complete. Clearing the field
            // keeps Dispose from closing a second time.
            Assert.Equal(0L, bridge.CloseService());
            bridge = null;

            String cpcl = File.ReadAllText(output);
            // The text is expected after a space as the last field of a CPCL text command, and
            // PRINT must end the job.
            Assert.Contains(" BRIDGED", cpcl);
            Assert.Contains("PRINT\r\n", cpcl);
        }

        [Fact]
        public void PrintingBeforeClaimReturnsNotClaimed()
        {
            Assert.Equal(0, Open("FILE", Path.Combine(folder, "printed.prn"), "0"));

            // The failure shows both as the return value and afterwards in the ResultCode
            // property.
            Assert.Equal(103, bridge.PrintNormal(PTR_S_RECEIPT, "NOT CLAIMED\n"));
            Assert.Equal(103, bridge.GetPropertyNumber(OPOSPOSPrinter.PIDX_ResultCode));
        }

        [Fact]
        public void OpenServiceReportsNoServiceWhenTheServiceObjectCannotOpen()
        {
            // The page width "wide" is not a number, so the service object cannot open and
            // OpenService returns 104.
            Assert.Equal(104, Open("FILE", Path.Combine(folder, "printed.prn"), "0", "wide"));

            // Open, on a new bridge, shows the failure in a message box and reports it too.
            bridge = (OPOSPOSPrinter)OposControl.OposControl.CreateServiceObject(LogicalName);
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // While Open blocks on its message box, the Windows Forms timer still ticks
                // through the box's message loop and closes every open form. ToList copies the
                // collection first, because closing a form changes Application.OpenForms.
                closer.Tick += (sender, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().ToList()) box.Close(); };
                closer.Start();
                Assert.Equal(104, bridge.Open(LogicalName));
            }
        }

        [Fact]
        public void PrinterGoingOfflineReachesTheControlAsStatusUpdateAndError()
        {
            printer = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterStandIn.exe") + "\" --port 0 --discovery-port 0 --file \"" + Path.Combine(folder, "printed.bin") + "\"")
                { RedirectStandardOutput = true, UseShellExecute = false });
            // Takes the third space-separated word of the process's first output line and strips
            // "port="; a third word "port=9100" would yield "9100". Port 0 lets the process pick a
            // free port.
            String port = printer.StandardOutput.ReadLine().Split(' ')[2].Substring("port=".Length);
            Assert.Equal(0, Open("ETHERNET", "127.0.0.1", port));
            Assert.Equal(0, bridge.ClaimDevice(1000));
            Assert.Equal(0, bridge.SetPropertyNumber(OPOSPOSPrinter.PIDX_DeviceEnabled, 1));

            // Killing the process drops the connection, which the bridge should notice while
            // polling and report as offline.
            printer.Kill();
            WaitFor(() => Array.IndexOf(dispatch.Received(), "SOStatusUpdate " + OPOS_PS_OFFLINE) >= 0);

            Assert.Contains("SOStatusUpdate " + OPOS_PS_OFFLINE, dispatch.Received());

            // An asynchronous print then fails, and the control hears of it at once.
            Assert.Equal(0, bridge.SetPropertyNumber(OPOSPOSPrinter.PIDXPtr_AsyncMode, 1));
            Assert.Equal(0, bridge.PrintNormal(PTR_S_RECEIPT, "OFFLINE\n"));
            WaitFor(() => Array.Exists(dispatch.Received(), e => e.StartsWith("SOError")));
            Assert.Contains("SOError 106", dispatch.Received());
        }

        [Fact]
        public void OutputCompleteIsSentOnceAfterAsyncModeWasSetAgain()
        {
            Assert.Equal(0, Open("FILE", Path.Combine(folder, "printed.prn"), "0"));
            bridge.ClaimDevice(1000);
            bridge.SetPropertyNumber(OPOSPOSPrinter.PIDX_DeviceEnabled, 1);
            Assert.Equal(0, bridge.SetPropertyNumber(OPOSPOSPrinter.PIDXPtr_AsyncMode, 1));
            // Switching asynchronous mode off and on again must not leave two completion handlers
            // in place; the assertion below expects exactly one event.
            Assert.Equal(0, bridge.SetPropertyNumber(OPOSPOSPrinter.PIDXPtr_AsyncMode, 0));
            Assert.Equal(0, bridge.SetPropertyNumber(OPOSPOSPrinter.PIDXPtr_AsyncMode, 1));

            Assert.Equal(0, bridge.PrintNormal(PTR_S_RECEIPT, "ASYNC\n"));
            WaitFor(() => dispatch.Received().Length > 0);
            // The extra wait gives a duplicate, late event time to arrive before the list is
            // compared.
            Thread.Sleep(200);

            // Output ID 1 is expected for the first asynchronous print after the open.
            Assert.Equal(new[] { "SOOutputComplete 1" }, dispatch.Received());
        }

        [Fact]
        public void EmptyListsReadAsEmptyStrings()
        {
            Assert.Equal(0, Open("FILE", Path.Combine(folder, "printed.prn"), "0"));

            Assert.Equal("", bridge.GetPropertyString(OPOSPOSPrinter.PIDXPtr_CharacterSetList));
            Assert.Equal("", bridge.GetPropertyString(OPOSPOSPrinter.PIDXPtr_JrnLineCharsList));
            Assert.Equal("", bridge.GetPropertyString(OPOSPOSPrinter.PIDXPtr_SlpLineCharsList));
            Assert.Equal("", bridge.GetPropertyString(OPOSPOSPrinter.PIDXPtr_SlpBarCodeRotationList));
        }

        /// <summary>
        /// The dispatch object handed to OpenService: records the status and output-complete callbacks it receives.
        /// </summary>
        public class Recorder
        {
            /// <summary>
            /// Written by callback threads and read by the test thread, so every access takes the
            /// lock.
            /// </summary>
            readonly List<String> events = new List<String>();

            public String[] Received()
            {
                // Returns a snapshot copy so callers can search it without holding the lock.
                lock (events) return events.ToArray();
            }

            public void SOStatusUpdate(Int32 Data)
            {
                lock (events) events.Add("SOStatusUpdate " + Data);
            }

            public void SOOutputComplete(Int32 OutputID)
            {
                lock (events) events.Add("SOOutputComplete " + OutputID);
            }

            /// <summary>
            /// Only the result code is recorded; ErrorResponse is left as the bridge passed it.
            /// </summary>
            public void SOError(Int32 ResultCode, Int32 ResultCodeExtended, Int32 ErrorLocus, ref Int32 ErrorResponse)
            {
                lock (events) events.Add("SOError " + ResultCode);
            }
        }
    }
}
