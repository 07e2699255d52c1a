/*
 * Drives the device manager's main window end to end and checks what it stores, not only what it
 * shows. Each test runs inside Window.Run. It reads results back through Window.Device, which
 * gives a device's properties and XML element, through Window.OposKeyOf for the registry key of a
 * logical name, and through w.Node for the tree. Most tests add a device with w.Add, whose
 * callback fills the fields for the chosen port type before the add is applied. Each confirmation
 * is answered by w.Reply before the action that raises it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DeviceManager.Tests
{
    /// <summary>One test a job, through the main window as Main creates it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Checks what the window writes at start, before any user action: the print manager
        /// device, the service objects and the tree.
        /// </summary>
        [Fact]
        public void StartWritesServiceObjectsAndPrintManagerAndShowsTree()
        {
            Window.Run(w =>
            {
                XmlElement device;
                var printManager = Window.Device("PRINTMANAGER", out device);
                Assert.Equal("ZPLSO", ((XmlElement)device.ParentNode).GetAttribute("Name"));
                // The XPath counts root-level ServiceObject elements of Type PosPrinter. Exactly
                // two are expected, one for each of the ZPL and CPCL tree nodes asserted below.
                Assert.Equal(2, device.OwnerDocument.SelectNodes("/PointOfServiceConfig/ServiceObject[@Type='PosPrinter']").Count);
                Assert.Equal("OFF", printManager["EnableAuditLog"]);
                Assert.Equal("Continuous", printManager["trackingmode"]);
                var tree = w.Get<TreeView>("tvListDevice");
                // Assert.Equal compares sequences in order, so the tree must list ZPL before CPCL.
                Assert.Equal(new[] { "ZPL", "CPCL" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("MX 400", w.Get<ComboBox>("cmbDeviceName").Items.Cast<string>());
            });
        }

        // USB is added in USBSearchListsTheConnectedPrinterAndAddsAndUpdatesIt, after its search.
        [Theory]
        [InlineData("IP/WiFi")]
        [InlineData("Serial")]
        [InlineData("Bluetooth")]
        [InlineData("Parallel")]
        public void AddWritesDeviceAndRegistryKey(string portType)
        {
            Window.Run(w =>
            {
                if (portType == "Parallel")
                {
                    // Picked before the port type: choosing Parallel selects the first LPT port.
                    w.PickPort("cmbParallelPortName", "LPT1");
                }
                // The callback fills only what the port type needs: an IP address for IP/WiFi,
                // nothing for Parallel since LPT1 was picked above, and COM1 for Serial and
                // Bluetooth.
                w.Add("MX 400", "PRN1", portType, () =>
                {
                    switch (portType)
                    {
                        case "IP/WiFi":
                            w.Type("cmbIPAddress", "127.0.0.1");
                            break;
                        case "Parallel":
                            break;
                        default:
                            w.PickPort("cmbPortName", "COM1");
                            break;
                    }
                });
                // Trim allows trailing whitespace; only the message's ending is checked.
                Assert.EndsWith("added", w.Get<Label>("lblErrorMsg").Text.Trim());
                XmlElement device;
                var properties = Window.Device("PRN1", out device);
                // Unlike the print manager, which sits under ZPLSO, the added MX 400 is expected
                // under CPCLSO whatever its port type.
                Assert.Equal("CPCLSO", ((XmlElement)device.ParentNode).GetAttribute("Name"));
                Assert.Equal(portType, properties["PortType"]);
                Assert.Equal("MX 400", properties["ModelName"]);
                // The test never types a label length, so 800 is what the add writes by default
                // for this model.
                Assert.Equal("800", properties["labellength"]);
                Assert.Equal("MelraLin.OPOSPOSPrinter", Window.OposKeyOf("PRN1")[""]);
                Assert.NotNull(w.Node("PRN1"));
            });
        }

        /// <summary>
        /// Selecting an existing node turns btnApply into Update. A new logical name must move both
        /// the device element and its registry key, leaving nothing under the old name.
        /// </summary>
        [Fact]
        public void UpdateRenamesDeviceAndItsRegistryKey()
        {
            Window.Run(w =>
            {
                w.Add("MX 400", "PRN1", "Serial", () => w.PickPort("cmbPortName", "COM1"));
                w.SelectNode("PRN1");
                Assert.Equal("Update", w.Get<Button>("btnApply").Text);
                w.Type("txtLogicalName", "PRN2");
                w.Select("cmbBitsPerSec", "19200");
                // Applying asks for confirmation, so the answer is set first; "Yes" lets the
                // update through.
                w.Reply("Yes");
                w.Click("btnApply");

                // Window.Device returns null for an unknown name. PRN1 must be gone, and PRN2 must
                // carry the 19200 baud rate chosen above.
                Assert.Null(Window.Device("PRN1"));
                Assert.Equal("19200", Window.Device("PRN2")["BaudRate"]);
                Assert.Null(Window.OposKeyOf("PRN1"));
                Assert.Equal("MelraLin.OPOSPOSPrinter", Window.OposKeyOf("PRN2")[""]);
                Assert.NotNull(w.Node("PRN2"));
                Assert.Null(w.Node("PRN1"));
            });
        }

        /// <summary>
        /// Delete goes through the mnuDelete menu item on the selected node. It must clear the
        /// device, its registry key and its tree node.
        /// </summary>
        [Fact]
        public void DeleteRemovesDeviceAndRegistryKey()
        {
            Window.Run(w =>
            {
                w.Add("MX 400", "PRN1", "IP/WiFi", () => w.Type("cmbIPAddress", "127.0.0.1"));
                w.SelectNode("PRN1");
                w.Reply("Yes");
                w.Get<MenuItem>("mnuDelete").PerformClick();

                Assert.Null(Window.Device("PRN1"));
                Assert.Null(Window.OposKeyOf("PRN1"));
                Assert.Null(w.Node("PRN1"));
            });
        }

        [Fact]
        public void IPSearchListsThePrinterThatAnswers()
        {
            using (var printer = new PrinterStandIn("MX 400"))
            {
                Window.Run(w =>
                {
                    // The discovery port comes from the printer object and is set as an app
                    // setting inside Run, before btnIPSearch is clicked.
                    Window.SetAppSetting("DiscoveryPort", printer.DiscoveryPort.ToString());
                    w.Add("MX 400", "NET1", "IP/WiFi", () =>
                    {
                        w.Click("btnIPSearch");
                        // Only the loopback address answers, so the list holds exactly that entry.
                        // The port number and friendly name fields are filled from the reply.
                        Assert.Equal(new[] { "127.0.0.1" }, w.Get<ComboBox>("cmbIPAddress").Items.Cast<string>());
                        Assert.Equal(printer.Port.ToString(), w.Get<TextBox>("txtPortNumber").Text);
                        Assert.Equal("STANDIN", w.Get<TextBox>("txtFriendlyName").Text);
                    });

                    // The stored address and port are the searched ones, not typed ones.
                    var properties = Window.Device("NET1");
                    Assert.Equal("127.0.0.1", properties["PortName"]);
                    Assert.Equal(printer.Port.ToString(), properties["portNumber"]);
                });
            }
        }

        [Fact]
        public void USBSearchListsTheConnectedPrinterAndAddsAndUpdatesIt()
        {
            using (var usb = new UsbDevices())
            {
                // The arguments come back in the stored element: "f0f0" and "0400" as
                // USB\VID_F0F0&PID_0400, and "lp0" as /dev/usb/lp0.
                usb.Connect("1-1", "f0f0", "0400", "lp0");
                Window.Run(w =>
                {
                    Window.SetAppSetting("UsbDevices", usb.Root);
                    w.Add("MX 400", "USB1", "USB", () =>
                    {
                        w.Click("btnUSBSearch");
                        var found = w.Get<ListBox>("lstSelectedPrinter");
                        // Each entry is the model name followed by an index, so the single printer
                        // found shows as "MX 400 0".
                        Assert.Equal(new[] { "MX 400 0" }, found.Items.Cast<string>());
                        found.SelectedIndex = 0;
                    });

                    XmlElement device;
                    Assert.Equal("USB", Window.Device("USB1", out device)["PortType"]);
                    Assert.Equal("/dev/usb/lp0", device.GetAttribute("HardwarePath"));
                    Assert.Equal(@"USB\VID_F0F0&PID_0400", device.GetAttribute("HardwareId"));

                    // An update keeps the stored printer, or takes the one searched for it.
                    w.SelectNode("USB1");
                    // Typing 6 is expected to store 1200, so the stored label length is a
                    // converted value, not the typed text. No new search was made, so HardwarePath
                    // stays lp0.
                    w.Type("txtLabelLength", "6");
                    w.Reply("Yes");
                    w.Click("btnApply");
                    Assert.Equal("1200", Window.Device("USB1", out device)["labellength"]);
                    Assert.Equal("/dev/usb/lp0", device.GetAttribute("HardwarePath"));
                    // A second printer on lp1 is connected and searched. Index 1 selects it, so
                    // the update must move HardwarePath to /dev/usb/lp1.
                    usb.Connect("1-2", "f0f0", "0400", "lp1");
                    w.Click("btnUSBSearch");
                    w.Get<ListBox>("lstSelectedPrinter").SelectedIndex = 1;
                    w.Reply("Yes");
                    w.Click("btnApply");
                    Window.Device("USB1", out device);
                    Assert.Equal("/dev/usb/lp1", device.GetAttribute("HardwarePath"));

                    // A model changed after the search is sent back to search, and the stored
                    // device stays as it was.
                    w.SelectNode("USB1");
                    w.Click("btnUSBSearch");
                    w.Get<ListBox>("lstSelectedPrinter").SelectedIndex = 0;
                    // Choosing another model after the search makes the apply fail with a message.
                    // ModelName and HardwarePath keep their earlier values.
                    w.Select("cmbDeviceName", "TX 200");
                    w.Reply("Yes");
                    w.Click("btnApply");
                    Assert.Equal("Please search the USB Printer", w.Get<Label>("lblErrorMsg").Text);
                    Assert.Equal("MX 400", Window.Device("USB1", out device)["ModelName"]);
                    Assert.Equal("/dev/usb/lp1", device.GetAttribute("HardwarePath"));
                });
            }
        }

        [Fact]
        public void PortListsShowThisMachinesSerialAndParallelPorts()
        {
            Window.Run(w =>
            {
                // "/dev/ttyS" is nine characters, so "/dev/ttyS0" leaves "0", which gives COM1.
                // Both sides are sorted, so the list order does not matter.
                var serial = Directory.GetFiles("/dev", "ttyS*").Select(d => "COM" + (int.Parse(d.Substring(9)) + 1));
                Assert.Equal(serial.OrderBy(p => p), w.Get<ComboBox>("cmbPortName").Items.Cast<string>().OrderBy(p => p));
                // For parallel ports, only the count is compared with the lp* device files.
                Assert.Equal(Directory.GetFiles("/dev", "lp*").Length, w.Get<ComboBox>("cmbParallelPortName").Items.Count);
            });
        }

        /// <summary>
        /// TX 200 brings a kiosk settings tab at index 3. A cut margin of 1, outside 2-9, is
        /// rejected and nothing is written. Then 5 is typed, and the add stores it together with a
        /// presentloop of 400 that the test never typed.
        /// </summary>
        [Fact]
        public void KioskModelShowsKioskSettingsAndValidatesThem()
        {
            Window.Run(w =>
            {
                w.Add("TX 200", "KIOSK1", "IP/WiFi", () =>
                {
                    Assert.Equal("Kiosk Printer Settings", w.Get<TabControl>("tabctrlMain").TabPages[3].Text);
                    w.Type("cmbIPAddress", "127.0.0.1");
                    w.Type("txtCutMargin", "1");
                    w.Click("btnApply");
                    Assert.Equal("Enter Valid Cut Margin[2-9]", w.Get<Label>("lblErrorMsg").Text);
                    Assert.Null(Window.Device("KIOSK1"));
                    w.Type("txtCutMargin", "5");
                });

                var properties = Window.Device("KIOSK1");
                Assert.Equal("5", properties["cutmargin"]);
                Assert.Equal("400", properties["presentloop"]);
            });
        }

        [Fact]
        public void FontTableAddsUpdatesAndDeletesRows()
        {
            Window.Run(w =>
            {
                // The face "5" and the fourth value, 24, are what FontRow reads back as Font_Face
                // and Font_Height.
                w.NewFont("CPCL", "5", "2", "24", "12", "24", "0", "12");
                w.Reply("Yes");
                w.Click("btnSave");
                Assert.Equal("24", FontRow("5")["Font_Height"]);

                // The row is picked by "5,2": the face followed by the second value given to
                // NewFont.
                w.SelectFont("5,2");
                w.Type("txtFontHeight", "30");
                w.Reply("Yes");
                w.Click("btnSave");
                Assert.Equal("30", FontRow("5")["Font_Height"]);

                w.SelectFont("5,2");
                w.Reply("Yes");
                w.Get<MenuItem>("mnuFontDelete").PerformClick();
                Assert.Null(FontRow("5"));
            });
        }

        /// <summary>
        /// Loads the font file fresh on each call and finds the CPCL row whose Font_Face matches.
        /// It returns null when there is no such row, which the delete assertion relies on.
        /// Otherwise it returns a map from each child element's name to its text.
        /// </summary>
        private static Dictionary<string, string> FontRow(string face)
        {
            var doc = new XmlDocument();
            doc.Load(Window.FontXml);
            var row = doc.SelectSingleNode("/FontTypeFace/CPCL[Font_Face='" + face + "']");
            return row == null ? null : row.ChildNodes.Cast<XmlNode>().ToDictionary(n => n.Name, n => n.InnerText);
        }

        [Fact]
        public void AboutOpensTheAboutBox()
        {
            Window.Run(w =>
            {
                w.Reply("OK");
                // The "OK" reply closes the box. w.Shown must then hold exactly one "About" entry.
                w.Toolbar("About");
                Assert.Equal(new[] { "About" }, w.Shown);
            });
        }

        [Fact]
        public void ExitAsksFirst()
        {
            Window.Run(w =>
            {
                // Answering "No" must leave the form open and undisposed. Only the second close,
                // answered "Yes", disposes it.
                w.Reply("No");
                w.Form.Close();
                Assert.False(w.Form.IsDisposed);
                w.Reply("Yes");
                w.Form.Close();
                Assert.True(w.Form.IsDisposed);
            });
        }
    }
}
