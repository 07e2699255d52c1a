/*
 * Drives the DeviceManager window through the Window helper. It checks how the window stores and
 * shows device settings, refuses bad names and deletions, explains empty searches, clamps kiosk
 * values and keeps font indexes and character sets in Font.xml consistent. Each test runs inside
 * Window.Run and reads results back from the window's controls, the stored device properties or
 * Font.xml, so what is saved and what the form shows again are both checked. Two private helpers
 * commit character-set picks the way a user does and read single font values out of Font.xml.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DeviceManager.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void SerialParityIsStoredAsItsCodeAndShownBack()
        {
            Window.Run(w =>
            {
                w.Add("MX 400", "PRN1", "Serial", () =>
                {
                    w.PickPort("cmbPortName", "COM1");
                    w.Select("cmbParity", "Even");
                });
                // The parity is stored as the code "2", not the text "Even"; reselecting the node
                // must map the code back to the same text, so both directions of the mapping are
                // checked.
                Assert.Equal("2", Window.Device("PRN1")["Parity"]);

                w.SelectNode("PRN1");
                Assert.Equal("Even", w.Get<ComboBox>("cmbParity").Text);
            });
        }

        [Fact]
        public void SizesAreStoredInDotsAndShownInTheModelsUnit()
        {
            Window.Run(w =>
            {
                // MX 300 measures in Cm: 5 x 7 cm is 400 x 560 dots (80 dots a cm).
                w.Add("MX 300", "PRN1", "IP/WiFi", () => w.Type("cmbIPAddress", "127.0.0.2"));
                var properties = Window.Device("PRN1");
                Assert.Equal("Cm", properties["units"]);
                Assert.Equal("400", properties["labellength"]);
                Assert.Equal("560", properties["pagewidth"]);

                // Reselecting the node converts back the other way: 400 / 80 = 5 and 560 / 80 = 7,
                // so the boxes show centimetres while the properties keep dots.
                w.SelectNode("PRN1");
                Assert.Equal("5", w.Get<TextBox>("txtLabelLength").Text);
                Assert.Equal("7", w.Get<TextBox>("txtPageWidth").Text);
            });
        }

        [Fact]
        public void AddRefusesTakenAndServiceObjectNames()
        {
            Window.Run(w =>
            {
                w.Add("MX 400", "PRN1", "IP/WiFi", () => w.Type("cmbIPAddress", "127.0.0.2"));
                // The first name differs from PRN1 only in case, so the duplicate check must
                // ignore case; the second name is refused because the service object already uses
                // it.
                foreach (var refused in new[] {
                    Tuple.Create("prn1", "Logical device name already exists"),
                    Tuple.Create("CPCL", "Logical device name cannot be assigned the service object name") })
                {
                    w.Add("MX 400", refused.Item1, "IP/WiFi", () => w.Type("cmbIPAddress", "127.0.0.3"));
                    Assert.Equal(refused.Item2, w.Get<Label>("lblErrorMsg").Text);
                    // Pending still holding its single "Yes" means the reply queued for this add
                    // was never used; it is cleared so the next case starts from an empty queue.
                    Assert.Equal(new[] { "Yes" }, w.Pending);
                    w.Pending.Clear();
                }
                Assert.Equal("127.0.0.2", Window.Device("PRN1")["PortName"]);
                Assert.Null(Window.Device("CPCL"));
            });
        }

        [Fact]
        public void PrintManagerIsNotDeleted()
        {
            Window.Run(w =>
            {
                // The tree hides PRINTMANAGER; a node of that name stands for it here.
                w.Node("ZPL").Nodes.Add("PRINTMANAGER");
                w.SelectNode("PRINTMANAGER");
                // The "OK" reply answers the message box the refusal raises; Shown records that
                // one message, and the device must still be stored afterwards.
                w.Reply("OK");
                w.Get<MenuItem>("mnuDelete").PerformClick();

                Assert.Equal(new[] { "PRINTMANAGER cannot be deleted" }, w.Shown);
                Assert.NotNull(Window.Device("PRINTMANAGER"));
            });
        }

        [Fact]
        public void IPSearchLeavesOutPrintersOfTheOtherLanguage()
        {
            // A CPCL model lists no product whose name holds "ZP" (those are ZPL printers).
            using (var printer = new PrinterStandIn("MX 400 ZPL"))
            {
                Window.Run(w =>
                {
                    // Discovery is pointed at the test printer's port, so the search finds only
                    // that printer, whose product name holds "ZPL"; with a CPCL model chosen it
                    // must be dropped, leaving an empty list and the not-found message.
                    Window.SetAppSetting("DiscoveryPort", printer.DiscoveryPort.ToString());
                    w.Toolbar("Add");
                    w.Select("cmbDeviceName", "MX 400");
                    w.Select("cmbPortType", "IP/WiFi");
                    w.Click("btnIPSearch");

                    Assert.Empty(w.Get<ComboBox>("cmbIPAddress").Items);
                    Assert.Equal("Zebra OPOS Printer not found", w.Get<Label>("lblErrorMsg").Text);
                });
            }
        }

        [Fact]
        public void USBSearchNamesWhyNothingIsListed()
        {
            using (var usb = new UsbDevices())
            {
                // Another product, and an MX 400 that no printer driver serves.
                usb.Connect("1-1", "f0f0", "0401", "lp0");
                usb.Connect("1-2", "f0f0", "0400", null);
                // The same two connected devices give a different message depending on the model
                // picked, so one search runs per model and each must list nothing and show its own
                // reason.
                Window.Run(w =>
                {
                    Window.SetAppSetting("UsbDevices", usb.Root);
                    w.Toolbar("Add");
                    w.Select("cmbPortType", "USB");
                    foreach (var model in new[] {
                        Tuple.Create("MX 400", "No USB OPOS Printers connected"),
                        Tuple.Create("MX 300", "USB Interface for OPOS Printers without PID Values are not supported ") })
                    {
                        w.Select("cmbDeviceName", model.Item1);
                        w.Click("btnUSBSearch");
                        Assert.Empty(w.Get<ListBox>("lstSelectedPrinter").Items);
                        Assert.Equal(model.Item2, w.Get<Label>("lblErrorMsg").Text);
                    }
                });
            }
        }

        [Fact]
        public void KioskValuesAreBroughtIntoRangeWhenLeft()
        {
            Window.Run(w =>
            {
                // Each pair is a typed value and its value after leaving the box: 5 is raised to
                // 10 and 70 lowered to 60, while 0 stays 0 and an empty box becomes 0, so zero is
                // allowed outside the 10 to 60 range.
                foreach (var value in new[] { Tuple.Create("5", "10"), Tuple.Create("70", "60"), Tuple.Create("0", "0"), Tuple.Create("", "0") })
                {
                    w.Type("txtUncutAmount", value.Item1);
                    w.Call("txtUncutAmount_Leave", null, EventArgs.Empty);
                    Assert.Equal(value.Item2, w.Get<TextBox>("txtUncutAmount").Text);
                }
                // The retract timeout has its own ceiling: 301 is cut to 300, and the error label
                // says the maximum was applied.
                w.Type("txtRetractTimeout", "301");
                w.Call("txtRetractTimeout_Leave", null, EventArgs.Empty);
                Assert.Equal("300", w.Get<TextBox>("txtRetractTimeout").Text);
                Assert.Equal("Invalid value...Retract timeout set to Maximum value", w.Get<Label>("lblErrorMsg").Text);
            });
        }

        [Fact]
        public void ZPLFontKeepsItsCheckedCharacterSetsAndNeedsOne()
        {
            Window.Run(w =>
            {
                w.NewFont("ZPL", "E", null, "20", "10", "20", "0", "10");
                // Saving with no character set checked is refused with this message instead of
                // being stored.
                w.Click("btnSave");
                Assert.Equal("Select atleast one Character Set", w.Get<Label>("lblErrorMsg").Text);

                PickCharacterSets(w, "102", "101");
                w.Reply("Yes");
                w.Click("btnSave");

                // Sets picked as 102 then 101 are stored in ascending order and joined by a comma
                // with no spaces.
                Assert.Equal("101,102", Font("ZPL", "E", "CharacterSetNumber"));
            });
        }

        [Fact]
        public void FontIndexesAndCharacterSetsStayUniqueWithinTheirLanguage()
        {
            Window.Run(w =>
            {
                w.NewFont("ZPL", "E", null, "20", "10", "20", "0", "10");
                PickCharacterSets(w, "101");
                w.Reply("Yes");
                w.Click("btnSave");
                Assert.Equal("1", Font("ZPL", "E", "Font_Index"));

                // A new ZPL font may not take a character set that another one has.
                w.NewFont("ZPL", "G", null, "20", "10", "20", "0", "10");
                PickCharacterSets(w, "101");
                w.Click("btnSave");
                Assert.Equal("Character Set Number already exists", w.Get<Label>("lblErrorMsg").Text);
                // The refused save stored no G font at all, which the null lookup shows.
                Assert.Null(Font("ZPL", "G", "Font_Index"));
                PickCharacterSets(w, "102");
                w.Reply("Yes");
                w.Click("btnSave");
                // G gets 2 after E's 1, while the CPCL font below gets 1, so indexes are counted
                // within each language.
                Assert.Equal("2", Font("ZPL", "G", "Font_Index"));

                // Added from the root node, a CPCL font follows the CPCL indexes.
                w.NewFont("Font Type Face", "5", "2", "24", "12", "24", "0", "12");
                w.Reply("Yes");
                w.Click("btnSave");
                Assert.Equal("1", Font("CPCL", "5", "Font_Index"));

                // Deleting CPCL font 0 moves the later CPCL indexes down, and no ZPL index.
                w.SelectFont("7,0");
                w.Reply("Yes");
                w.Get<MenuItem>("mnuFontDelete").PerformClick();
                Assert.Equal("0", Font("CPCL", "5", "Font_Index"));
                Assert.Equal("1", Font("ZPL", "E", "Font_Index"));
            });
        }

        [Fact]
        public void TrackingModeChangesWithLabelLengthAndTopEmpty()
        {
            Window.Run(w =>
            {
                w.Toolbar("Add");
                w.Select("cmbDeviceName", "MX 400");
                w.Type("txtLabelLength", "");
                w.Type("txtLabelHomeTop", "");
                // With label length and home top both emptied, switching to mark sensing must
                // leave the length box empty and still editable, instead of filling or disabling
                // it.
                w.Select("cmbMode", "Non Continuous Mark Sensing");
                Assert.Equal("", w.Get<TextBox>("txtLabelLength").Text);
                Assert.True(w.Get<TextBox>("txtLabelLength").Enabled);
            });
        }

        /// <summary>Checks the character sets in the drop-down list, as the user picks them.</summary>
        private static void PickCharacterSets(Window w, params string[] names)
        {
            var sets = w.Get<MyCheckedComboBox.CheckedComboBox>("chkCmbCharacterSet");
            foreach (string set in names)
            {
                // FindIndex gives -1 when no item has the name, and that clears the selection
                // instead of picking a set.
                sets.SelectedIndex = sets.Items.Cast<CheckComboBoxItem.CCBoxItem>().ToList().FindIndex(i => i.Name == set);
                // OnSelectionChangeCommitted is protected on ComboBox, so it is reached through
                // reflection; it raises SelectionChangeCommitted as a user's pick would, which
                // setting SelectedIndex alone does not do.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(sets, new object[] { EventArgs.Empty });
            }
        }

        /// <summary>A value of the font of this face in Font.xml, or null when there is no such font.</summary>
        private static string Font(string language, string face, string element)
        {
            var font = new XmlDocument();
            // The file is loaded again on every call, so values the window saved a moment earlier
            // are seen.
            font.Load(Window.FontXml);
            // The path picks the element named after the language whose Font_Face child equals the
            // face, then the named child; for example ("ZPL", "E", "Font_Index") reads
            // /FontTypeFace/ZPL[Font_Face='E']/Font_Index.
            var value = font.SelectSingleNode("/FontTypeFace/" + language + "[Font_Face='" + face + "']/" + element);
            return value == null ? null : value.InnerText;
        }
    }
}
