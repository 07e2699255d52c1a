using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RALREVEX.Tests
{
    /// <summary>
    /// What RALREVEX takes from its installation: the registry values the installer writes, the
    /// audit log in the logging folder, and the status a real printer reports.
    /// </summary>
    public class RalrevexSetupTests : IClassFixture<Installation>
    {
        private const string PosKey = @"SOFTWARE\POSfor.NET";
        /// <summary>
        /// The same POSfor.NET key under the Wow6432Node branch; the first test removes and
        /// restores subkeys here, while the audit test reads the logging folder from PosKey.
        /// </summary>
        private const string PosKey64 = @"SOFTWARE\Wow6432Node\POSfor.NET";
        private readonly Installation install;

        public RalrevexSetupTests(Installation install)
        {
            this.install = install;
        }

        /// <summary>
        /// Returns null when the key is absent or the value is missing or not a string; the using
        /// block disposes the opened key.
        /// </summary>
        private static string Value(string key, string name)
        {
            using (RegistryKey opened = Registry.LocalMachine.OpenSubKey(key))
                return opened == null ? null : opened.GetValue(name) as string;
        }

        [Fact]
        public void StartsWithoutTheLoggingAndControlAssembliesKeys()
        {
            // Both values are read before the deletion so the finally block can recreate them; a
            // null means the value was absent, and it is then not recreated.
            string location = Value(PosKey64 + @"\Logging", "Location");
            string folder = Value(PosKey64 + @"\ControlAssemblies", "FendaVel");
            // With false, DeleteSubKeyTree does not throw when the key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree(PosKey64 + @"\Logging", false);
            Registry.LocalMachine.DeleteSubKeyTree(PosKey64 + @"\ControlAssemblies", false);
            try
            {
                Window.Run(w =>
                {
                    Assert.Empty(w.Messages);
                    Assert.Equal(new object[] { Installation.LogicalName }, w.Get<ComboBox>("cmbPrinter").Items.Cast<object>());
                });
            }
            finally
            {
                if (location != null)
                    Registry.LocalMachine.CreateSubKey(PosKey64 + @"\Logging").SetValue("Location", location);
                if (folder != null)
                    Registry.LocalMachine.CreateSubKey(PosKey64 + @"\ControlAssemblies").SetValue("FendaVel", folder);
            }
        }

        [Fact]
        public void AuditLogGetsThePropertiesWhenTheServiceObjectLogs()
        {
            // Every file in the logging folder is saved byte for byte, so the finally block can
            // delete files the test created and rewrite the ones that existed.
            string logs = Value(PosKey + @"\Logging", "Location");
            string audit = Path.Combine(logs, "FendaVel_Audit.txt");
            var kept = Directory.GetFiles(logs).ToDictionary(file => file, File.ReadAllBytes);
            install.Write("ON");
            try
            {
                Window.Run(w =>
                {
                    w.OpenClaimEnable();
                    Assert.Empty(w.Messages);
                });

                // Only the text written during this test is checked: if the audit file held 1200
                // bytes before, the search starts at index 1200, and a new file is read from 0.
                string logged = File.ReadAllText(audit).Substring(kept.ContainsKey(audit) ? kept[audit].Length : 0);
                Assert.Contains("ServiceObjectName =CPCLSO\r\n", logged);
                Assert.Contains("CharacterSetList Values=", logged);
            }
            finally
            {
                install.Write("OFF");
                // New files go first, then the saved contents are written back over whatever the
                // test appended.
                foreach (string file in Directory.GetFiles(logs).Except(kept.Keys))
                    File.Delete(file);
                foreach (var file in kept)
                    File.WriteAllBytes(file.Key, file.Value);
            }
        }

        [Fact]
        public void StatusBoxShowsThePrinterGoingOfflineAndBackOnline()
        {
            string received = Path.GetTempFileName();
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterStandIn.exe") +
                "\" --port 0 --discovery-port 0 --file \"" + received + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            Process printer = Process.Start(start);
            try
            {
                // Takes the field that starts with "port=" from that space-separated line, so a
                // line containing "port=5123" gives "5123".
                string port = printer.StandardOutput.ReadLine().Split(' ').First(field => field.StartsWith("port=")).Substring(5);
                install.Write("OFF", int.Parse(port));
                Window.Run(w =>
                {
                    w.OpenClaimEnable();
                    // Waiting for the exit makes sure the port is closed before the window is
                    // expected to report the printer offline.
                    printer.Kill();
                    printer.WaitForExit();

                    var status = w.Get<TextBox>("PrinterStatus");
                    // Until gives up after about 10 s; the Assert that follows then reports the
                    // text actually shown.
                    Window.Until(() => status.Text == "Printer offline");
                    Assert.Equal("Printer offline", status.Text);

                    // The restart must listen on the same port the installation was given.
                    // "--discovery-port 0" is left alone, since "--" does not directly precede
                    // "port" there.
                    start.Arguments = start.Arguments.Replace("--port 0", "--port " + port);
                    // Reassigning printer lets the finally block kill the restarted process
                    // instead of the one already ended.
                    printer = Process.Start(start);
                    Window.Until(() => status.Text == "Printer online");
                    Assert.Equal("Printer online", status.Text);
                    Assert.Empty(w.Messages);
                });
            }
            finally
            {
                if (!printer.HasExited)
                    printer.Kill();
                install.Write("OFF");
                File.Delete(received);
            }
        }
    }
}
