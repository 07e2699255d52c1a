/*
 * Drives each button and box of the window through `Window.Run` and checks what reaches the device
 * and what the window reports back. xUnit creates one `Installation` for the whole class and
 * disposes it after the last test, so every test writes into the same output file. xUnit runs the
 * tests of one class one after another, so `PrintedBy` can take the part of that file a single
 * action adds. Most tests first open, claim and enable the printer with `OpenClaimEnable`. They
 * then compare the collected messages, the status text, box errors and the printer's properties
 * with exact expected values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.PointOfService;
using Xunit;

namespace RALREVEX.Tests
{
    /// <summary>
    /// Each job of RALREVEX's window, driven through its controls against the CPCL service object
    /// (FenviRio) on a FILE device, checked by what the device receives.
    /// </summary>
    public class RalrevexJobTests : IClassFixture<Installation>
    {
        /// <summary>
        /// ESC, the lead character of the escape sequences typed into the print box below.
        /// </summary>
        private const string Esc = "\u001b";
        /// <summary>
        /// The class fixture that xUnit passes in, shared by every test, holding the configuration
        /// and the output file.
        /// </summary>
        private readonly Installation install;

        /// <summary>
        /// xUnit calls this for each test with the single fixture instance, so `install` is the
        /// same object every time.
        /// </summary>
        public RalrevexJobTests(Installation install)
        {
            this.install = install;
        }

        /// <summary>What the device receives while the action runs.</summary>
        private string PrintedBy(Action action)
        {
            // Takes the length of the text already printed. `Printed` strips the status queries on
            // both reads, so both lengths count the same kind of text.
            int before = install.Printed().Length;
            action();
            // Returns only what was added while the action ran. For example, 40 characters before
            // and 72 after give the last 32. The file only grows here; if it were shorter than
            // before, `Substring` would throw.
            return install.Printed().Substring(before);
        }

        /// <summary>
        /// Writes a 16 by 8 one-bit bitmap to a fixed temp path and returns that path. Each call
        /// overwrites the previous file.
        /// </summary>
        private static string Bitmap()
        {
            // The same name is used on every call, so the tests that print or store a bitmap all
            // use this one file.
            string file = Path.Combine(Path.GetTempPath(), "RALREVEX.Tests.bmp");
            using (var bitmap = new Bitmap(16, 8, PixelFormat.Format1bppIndexed))
                bitmap.Save(file, ImageFormat.Bmp);
            return file;
        }

        /// <summary>
        /// With ZPL chosen, no name is listed and Open refuses. Switching to CPCL lists the single
        /// configured name and opens it.
        /// </summary>
        [Fact]
        public void OpenListsTheConfiguredPrinterAndOpensIt()
        {
            Window.Run(w =>
            {
                w.Choose("cmbSOType", "ZPL");
                Assert.Empty(w.Get<ComboBox>("cmbPrinter").Items);
                w.Click("btnOpen");
                // With nothing listed, Open only reports this message and creates no printer.
                Assert.Equal(new[] { "No Logical Name available" }, w.Messages);
                Assert.Null(w.Printer);

                w.Choose("cmbSOType", "CPCL");
                Assert.Equal(new object[] { Installation.LogicalName }, w.Get<ComboBox>("cmbPrinter").Items.Cast<object>());
                w.Click("btnOpen");

                Assert.Equal("Printer Opened", w.Status);
                Assert.Equal(ControlState.Idle, w.Printer.State);
                Assert.False(w.Get<Button>("btnOpen").Enabled);
                // The one message is the earlier refusal, so the successful open added none.
                Assert.Single(w.Messages);
            });
        }

        [Fact]
        public void ClaimClaimsThePrinter()
        {
            Window.Run(w =>
            {
                // Claims without enabling, so this checks the claim on its own.
                w.Click("btnOpen");
                w.Click("btnClaim");

                Assert.Equal("Printer Claimed", w.Status);
                Assert.True(w.Printer.Claimed);
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void EnabledBoxEnablesAndDisablesThePrinter()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                Assert.True(w.Printer.DeviceEnabled);
                Assert.Equal("Printer Enabled", w.Status);
                Assert.True(w.Get<Button>("btnSetProp").Enabled);

                // Unticking the box disables the device, and the Set Properties button follows
                // that state.
                w.Tick("chkDeviceEnabled", false);

                Assert.False(w.Printer.DeviceEnabled);
                Assert.Equal("Printer Disabled", w.Status);
                Assert.False(w.Get<Button>("btnSetProp").Enabled);
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void AsyncModeBoxPrintsAsynchronously()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // Async mode makes the print call return before the output is written, so this
                // test polls the file instead of using `PrintedBy`.
                w.Tick("chkAsync", true);
                Assert.True(w.Printer.AsyncMode);

                w.Type("txtPrintData", "Later");
                w.Click("btnPrintNormal");

                // `Until` repeats the check until the text appears, and the assertion expects it
                // to report success.
                Assert.True(Window.Until(() => install.Printed().Contains("Later")));
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void ReleaseReleasesTheEnabledPrinter()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();

                w.Click("btnRelease");

                Assert.Equal("Printer Released", w.Status);
                Assert.False(w.Printer.Claimed);
                // Releasing also clears the enabled box, because a released device is no longer
                // enabled.
                Assert.False(w.Get<CheckBox>("chkDeviceEnabled").Checked);
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void CloseClosesThePrinter()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // Keeps the printer object, because `w.Printer` is null once Close has run.
                PosPrinter printer = w.Printer;

                w.Click("btnClose");

                Assert.Equal("Printer Closed", w.Status);
                Assert.Null(w.Printer);
                Assert.Equal(ControlState.Closed, printer.State);
                Assert.True(w.Get<Button>("btnOpen").Enabled);
                Assert.Empty(w.Messages);
            });
        }

        /// <summary>
        /// Runs once per button. Whitespace for Print Normal and an empty string for Immediate
        /// Print both count as no data.
        /// </summary>
        [Theory]
        [InlineData("btnPrintNormal", "  ")]
        [InlineData("btnImmPrint", "")]
        public void PrintNormalAndImmediatePrintTheTextAndRefuseNone(string button, string none)
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.Type("txtPrintData", none);
                // A refused click sends nothing and marks the box with the error.
                Assert.Equal("", PrintedBy(() => w.Click(button)));
                Assert.Equal("Enter print data", w.Error("txtPrintData"));

                w.Type("txtPrintData", "Hello");
                // Typing valid text already clears the error before any click.
                Assert.Equal("", w.Error("txtPrintData"));
                // The expected CPCL line, including its double space and CR LF ending, must appear
                // exactly.
                Assert.Contains("TEXT 7 0  0 0 Hello\r\n", PrintedBy(() => w.Click(button)));
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void PrintFromFilePrintsTheChosenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "RALREVEX.Tests.txt");
            File.WriteAllText(file, "Filed");
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // Gives the window this path as the file to print, in place of the file the user
                // would choose.
                w.FileToOpen = file;

                Assert.Contains("TEXT 7 0  0 0 Filed\r\n", PrintedBy(() => w.Click("btnPrnNormalFile")));
                Assert.Empty(w.Messages);
            });
            File.Delete(file);
        }

        [Fact]
        public void BarcodePrintsTheSymbolAndRefusesEmptyBoxes()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.Choose("cmbBarSymbology", "Code128");
                // Each refusal pairs a box with the error it must show when that box is blank.
                var refusals = new[] {
                    Tuple.Create("txtBarcodeData", "Enter Barcode data"),
                    Tuple.Create("txtBarWidth", "Enter Barcode Width"),
                    Tuple.Create("txtBarcodeHeight", "Enter Barcode height") };
                foreach (var refusal in refusals)
                {
                    // All three boxes are refilled before one of them is blanked, so each refusal
                    // is tested with the other two boxes valid.
                    w.Type("txtBarcodeData", "12345");
                    w.Type("txtBarWidth", "1");
                    w.Type("txtBarcodeHeight", "60");
                    w.Type(refusal.Item1, " ");
                    Assert.Equal("", PrintedBy(() => w.Click("btnBarcode")));
                    Assert.Equal(refusal.Item2, w.Error(refusal.Item1));
                }

                // The last pass blanked the height, so it is refilled before the real print.
                w.Type("txtBarcodeHeight", "60");
                Assert.Contains("BARCODE 128 1 1 60 0 24 12345\r\n", PrintedBy(() => w.Click("btnBarcode")));
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void PrintBitmapPrintsTheChosenBitmap()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.FileToOpen = Bitmap();

                // The bitmap is 16 dots wide, which is 16 / 8 = 2 bytes per row, and 8 rows high,
                // hence "2 8".
                Assert.Contains("EG 2 8 ", PrintedBy(() => w.Click("btnPrintBitmap")));
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void SetBitmapStoresTheBitmapUnderItsNumber()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.FileToOpen = Bitmap();
                // An empty number is refused with the 1 to 20 range in its error.
                w.Type("txtBitmapNumber", "");
                w.Click("btnSetBitmap");
                Assert.Equal("Enter Bitmap Number (1 - 20)", w.Error("txtBitmapNumber"));

                w.Type("txtBitmapNumber", "3");
                w.Click("btnSetBitmap");

                Assert.Equal(new[] { "Bitmap is successfully assigned for bitmap Number 3" }, w.Messages);
                // After storing number 3 the box moves on to 4, ready for the next bitmap.
                Assert.Equal("4", w.Get<TextBox>("txtBitmapNumber").Text);
                // In UnifiedPOS, ESC|3B prints stored bitmap 3, so printing it sends the same 2 by
                // 8 graphic.
                w.Type("txtPrintData", Esc + "|3B");
                Assert.Contains("EG 2 8 ", PrintedBy(() => w.Click("btnPrintNormal")));
            });
        }

        [Fact]
        public void SetLogoStoresTheTopLogo()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.Type("txtLogoData", "");
                w.Click("btnSetTopLogo");
                Assert.Equal("Enter Logo data", w.Error("txtLogoData"));

                w.Type("txtLogoData", "Shop");
                Assert.Equal("", w.Error("txtLogoData"));
                w.Click("btnSetTopLogo");

                Assert.Equal(new[] { "Top Logo Updated Successfully" }, w.Messages);
                // In UnifiedPOS, ESC|tL prints the top logo, so the stored text "Shop" must come
                // out.
                w.Type("txtPrintData", Esc + "|tL");
                Assert.Contains("Shop", PrintedBy(() => w.Click("btnPrintNormal")));
            });
        }

        /// <summary>
        /// Covers three ways of leaving page mode: Cancel drops the collected text, Print Save
        /// prints and stays in page mode, Print prints and returns to line mode.
        /// </summary>
        [Fact]
        public void PageModeCollectsUntilPrintedAndDropsOnCancel()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // Ticking the box enters page mode, and the status text changes to the page mode
                // text checked below.
                w.Tick("chkPageModeOn", true);
                Assert.Equal("Fabrikam OPOS - Page Mode ", w.Status);
                w.Type("txtPrintData", "Dropped");
                // In page mode, printing only collects, so nothing reaches the device until a page
                // mode print.
                Assert.Equal("", PrintedBy(() => w.Click("btnPrintNormal")));
                Assert.Equal("", PrintedBy(() => w.Click("btnPageModeCancel")));
                Assert.Equal("Contoso OPOS - Line Mode", w.Status);

                w.Tick("chkPageModeOn", true);
                w.Type("txtPrintData", "Paged");
                w.Click("btnPrintNormal");
                // Print Save sends the collected text and keeps page mode on, as the unchanged
                // status shows.
                Assert.Contains("Paged", PrintedBy(() => w.Click("btnPageModePrintSave")));
                Assert.Equal("Fabrikam OPOS - Page Mode ", w.Status);
                Assert.Contains("Paged", PrintedBy(() => w.Click("btnPageModeNormal")));
                Assert.Equal("Contoso OPOS - Line Mode", w.Status);

                w.Tick("chkPageModeOn", true);
                w.Click("btnPrintNormal");
                // Clearing the print area sends nothing and leaves page mode, unticking the box.
                Assert.Equal("", PrintedBy(() => w.Click("btnClearPrintArea")));
                Assert.False(w.Get<CheckBox>("chkPageModeOn").Checked);
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void PageModeRefusesEmptyAreaBoxes()
        {
            // The six boxes page mode needs, each with the exact error it shows when empty.
            var boxes = new[] {
                Tuple.Create("txtPgXpos", "Enter Print Area X Position"),
                Tuple.Create("txtPgYpos", "Enter Print Area Y Position"),
                Tuple.Create("txtPgWidth", "Enter Print Area Width"),
                Tuple.Create("txtPgHeight", "Enter Print Area height"),
                Tuple.Create("txtHorPos", "Enter Page Mode Horizontal Position"),
                Tuple.Create("txtVerPos", "Enter Page Mode Vertical Position") };
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // Each pass fills all six boxes with 10 and then empties only the one at index
                // `empty`.
                for (int empty = 0; empty < boxes.Length; empty++)
                {
                    foreach (var box in boxes)
                        w.Type(box.Item1, "10");
                    w.Type(boxes[empty].Item1, "");

                    // Trying to enter page mode is refused with that box's error, and the box
                    // stays unticked.
                    w.Tick("chkPageModeOn", true);
                    Assert.Equal(boxes[empty].Item2, w.Error(boxes[empty].Item1));
                    Assert.False(w.Get<CheckBox>("chkPageModeOn").Checked);
                    // Print and Print Save check only the area.
                    if (empty < 4)
                    {
                        foreach (string button in new[] { "btnPageModeNormal", "btnPageModePrintSave" })
                        {
                            // The errors are cleared before each click, so the error checked next
                            // must come from that click.
                            w.Get<ErrorProvider>("prov").Clear();
                            w.Click(button);
                            Assert.Equal(boxes[empty].Item2, w.Error(boxes[empty].Item1));
                        }
                    }
                }
                // No pass ever entered page mode.
                Assert.NotEqual("Fabrikam OPOS - Page Mode ", w.Status);
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void PageModeSamplePrintsItsFourAreas()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();

                string printed = PrintedBy(() => w.Click("btnPageModeTest"));

                // One line for each area: the plain TEXT line and its rotated forms TEXT90,
                // TEXT180 and TEXT270.
                foreach (string text in new[] { "TEXT 7 0  0 200 Hello", "TEXT90 ", "TEXT180 ", "TEXT270 " })
                    Assert.Contains(text, printed);
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void RotatePrintTurnsTheLinesBetweenItsTwoCalls()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // The first click, with Left90 chosen, starts rotated printing, and the next print
                // is collected rather than sent.
                w.Choose("cmbRotation", "Left90");
                w.Click("btnRotatePrint");
                w.Type("txtPrintData", "Turned");
                Assert.Equal("", PrintedBy(() => w.Click("btnPrintNormal")));

                w.Choose("cmbRotation", "Normal");
                // The second click, with Normal chosen, ends the rotation and sends the collected
                // line as a TEXT90 command.
                Assert.Contains("TEXT90 7 0  0 1000 Turned\r\n", PrintedBy(() => w.Click("btnRotatePrint")));
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void TransactionPrintsWhatItCollectedAtItsEnd()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // Ticking the box starts a transaction, so the print below is held back.
                w.Tick("chkTransaction", true);
                w.Type("txtPrintData", "Together");
                Assert.Equal("", PrintedBy(() => w.Click("btnPrintNormal")));

                // The transaction button ends the transaction, sends the held line and unticks the
                // box.
                Assert.Contains("TEXT 7 0  0 0 Together\r\n", PrintedBy(() => w.Click("btnTransaction")));
                Assert.False(w.Get<CheckBox>("chkTransaction").Checked);
                Assert.Empty(w.Messages);
            });
        }

        [Theory]
        [InlineData("btnCutReceipt", "CUT\r\n")]
        [InlineData("btnMarkFeed", "FORM\r\n")]
        public void CutReceiptAndMarkFeedSendTheirCommand(string button, string command)
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();

                Assert.Contains(command, PrintedBy(() => w.Click(button)));
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void ValidateDataPassesPlainTextAndReportsWhatThePrinterCannotDo()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.Type("txtPrintData", "");
                w.Click("btnValidateData");
                Assert.Equal("Enter print data", w.Error("txtPrintData"));

                w.Type("txtPrintData", "Plain");
                Assert.Equal("", PrintedBy(() => w.Click("btnValidateData")));
                Assert.Empty(w.Messages);

                // In UnifiedPOS, ESC|2uC asks for a 2 dot underline. This service object rejects
                // it, and that is the only message shown.
                w.Type("txtPrintData", Esc + "|2uC");
                w.Click("btnValidateData");
                Assert.Equal("Underline font operation not supported", Assert.Single(w.Messages));
            });
        }

        [Fact]
        public void ClearOutputDropsTheOpenTransaction()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.Tick("chkTransaction", true);
                w.Type("txtPrintData", "Dropped");
                w.Click("btnPrintNormal");

                // Clearing output drops the held print and ends the transaction: the box is
                // unticked and enabled again.
                w.Click("btnClearOutput");

                Assert.False(w.Get<CheckBox>("chkTransaction").Checked);
                Assert.True(w.Get<CheckBox>("chkTransaction").Enabled);
                // A later transaction click sends nothing of the dropped text.
                Assert.DoesNotContain("Dropped", PrintedBy(() => w.Click("btnTransaction")));
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void CheckHealthShowsTheInternalHealthText()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();

                w.Click("btnChkHealth");

                // The message is the prefix followed by the printer's own health text.
                Assert.Equal(new[] { "Check Health Text:" + w.Printer.CheckHealthText }, w.Messages);
                // Without this check, an empty health text would make the message match trivially.
                Assert.NotEqual("", w.Printer.CheckHealthText);
            });
        }

        [Fact]
        public void NotSupportedMethodsGetTheServiceObjectsRefusals()
        {
            // The ten buttons of the dialog, each expected to add one refusal message.
            var buttons = new[] { "btnPrintTwoNormal", "btnComparefirmware", "btnUpdatefirmware", "btnBeginInsertion", "btnEndInsertion",
                "btnBeginRemoval", "btnEndRemoval", "btnChangePrintSide", "btnResetStatistics", "btnUpdateStatistics" };
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                string dialog = null;
                // Runs on the form the click opens. It records the form's type and clicks each
                // listed button.
                w.OnDialog = form =>
                {
                    dialog = form.GetType().Name;
                    foreach (string button in buttons)
                    {
                        // No other button lies over it.
                        Button shown = Window.Get<Button>(form, button);
                        // Hit-tests the button's centre in its parent. `PerformClick` ignores
                        // layout, so this is what shows no other control covers the button.
                        Assert.Same(shown, shown.Parent.GetChildAtPoint(new Point(shown.Left + shown.Width / 2, shown.Top + shown.Height / 2)));
                        shown.PerformClick();
                    }
                };

                string printed = PrintedBy(() => w.Click("btnNotSupported"));

                Assert.Equal("RALREVEXNonSupportMethods", dialog);
                Assert.DoesNotContain("Test1", printed);
                // One message per button, each containing "does not".
                Assert.Equal(buttons.Length, w.Messages.Count);
                Assert.All(w.Messages, message => Assert.Contains("does not", message));
            });
        }

        [Fact]
        public void DirectIOSendsTheCommandAsItIs()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                // A single space counts as no command and is refused.
                w.Type("txtPrintData", " ");
                w.Click("btnDirectIO");
                Assert.Equal("Enter DirectIO Command", w.Error("txtPrintData"));

                // A complete CPCL job, header through PRINT, that must pass to the device as
                // written.
                w.Type("txtPrintData", "! 0 200 200 1 1\r\nPRINT\r\n");
                string printed = PrintedBy(() => w.Click("btnDirectIO"));
                Assert.StartsWith("! 0 200 200 1 1", printed);
                Assert.Contains("PRINT", printed);
                // No PW command appears, so the service object sent the command as it is.
                Assert.DoesNotContain("PW ", printed);
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void SOVersionShowsTheServiceObjectOfTheChosenPrinter()
        {
            Window.Run(w =>
            {
                // With ZPL chosen there is no configured device, and no version message is shown.
                w.Choose("cmbSOType", "ZPL");
                w.Click("btnSOVersion");
                Assert.Empty(w.Messages);

                w.Choose("cmbSOType", "CPCL");
                w.Click("btnSOVersion");

                string message = Assert.Single(w.Messages);
                Assert.Contains("Service Object Name: CPCLSO\r\n", message);
                Assert.Contains("Service Object UPOS Version: 1.14\r\n", message);
            });
        }

        [Fact]
        public void SetPropertiesUpdatesThePrinterAndRefusesEmptyBoxes()
        {
            // The thirteen boxes of the properties dialog with their exact errors. Several differ
            // in capitals from the page mode list, and the comparison is exact.
            var boxes = new[] {
                Tuple.Create("txtCharacterSet", "Enter Character Set Value"),
                Tuple.Create("txtHoriPos", "Enter Page Mode Horizontal Position"),
                Tuple.Create("txtVerticalPos", "Enter Page Mode Vertical Position"),
                Tuple.Create("txtPgXpos", "Enter Print Area X position"),
                Tuple.Create("txtPgYpos", "Enter Print Area Y position"),
                Tuple.Create("txtPgWidth", "Enter Print Area Width"),
                Tuple.Create("txtPgHeight", "Enter Print Area Height"),
                Tuple.Create("txtRecLineChars", "Enter Receipt Line Chars"),
                Tuple.Create("txtRecLineHeight", "Enter Receipt Line Height"),
                Tuple.Create("txtRecLineSpacing", "Enter Receipt Line Spacing"),
                Tuple.Create("txtJrnLineChars", "Enter Journal Line Chars"),
                Tuple.Create("txtJrnLineHeight", "Enter Journal Line Height"),
                Tuple.Create("txtJrnLineSpacing", "Enter Journal Line Spacing") };
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                int characterSet = w.Printer.CharacterSet;
                // Each box is emptied in turn, Modify is clicked and refused, and the box's text
                // is put back, so later Modify clicks see the other boxes filled.
                w.OnDialog = form =>
                {
                    foreach (var box in boxes)
                    {
                        var text = Window.Get<TextBox>(form, box.Item1);
                        string shown = text.Text;
                        text.Text = "";
                        Window.Get<Button>(form, "btnModify").PerformClick();
                        text.Text = shown;
                    }
                    // None of the thirteen refused clicks changed the character set.
                    Assert.Equal(characterSet, w.Printer.CharacterSet);

                    // One final Modify with two changed values, after the refusals.
                    Window.Get<TextBox>(form, "txtCharacterSet").Text = "437";
                    Window.Get<TextBox>(form, "txtHoriPos").Text = "8";
                    Window.Get<Button>(form, "btnModify").PerformClick();
                };

                w.Click("btnSetProp");

                // Thirteen refusals in box order, then the success message.
                Assert.Equal(boxes.Select(box => box.Item2).Concat(new[] { "Properties Updated Successfully" }), w.Messages);
                Assert.Equal(437, w.Printer.CharacterSet);
                Assert.Equal(8, w.Printer.PageModeHorizontalPosition);
            });
        }

        [Fact]
        public void RetrieveStatisticsShowsTheStatisticsOfTheEnabledPrinter()
        {
            Window.Run(w =>
            {
                // Opened and claimed but not enabled, so statistics are refused first.
                w.Click("btnOpen");
                w.Click("btnClaim");
                w.Click("retrieveStatistics");
                Assert.Equal(new[] { "Printer not enabled" }, w.Messages);

                w.Tick("chkDeviceEnabled", true);
                w.Click("retrieveStatistics");

                Assert.Equal(2, w.Messages.Count);
                // The second message holds the statistics as XML, including the manufacturer entry
                // from the service object.
                Assert.Contains("<Name>ManufacturerName</Name><Value>Northwind Devices</Value>", w.Messages[1]);
            });
        }

        [Fact]
        public void SetCharacterSetSetsTheCharacterSet()
        {
            Window.Run(w =>
            {
                w.OpenClaimEnable();
                w.Type("txtCharSet", "");
                w.Click("btnSetCharSet");
                Assert.Equal("Enter Character Set Number", w.Error("txtCharSet"));

                w.Type("txtCharSet", "850");
                w.Click("btnSetCharSet");

                Assert.Equal(new[] { "Character Set Property Updated Successfully" }, w.Messages);
                Assert.Equal(850, w.Printer.CharacterSet);
            });
        }

        [Fact]
        public void PrintManagerFailsWithoutAPrintManagerDevice()
        {
            Window.Run(w =>
            {
                // Three connect attempts: no server name, then no port, then both given with no
                // print manager device present.
                w.Tick("PrnMgrEnable", true);
                w.Click("btnConnectServer");
                w.Type("ServerName", "localhost");
                w.Type("PortNumber", "");
                w.Click("btnConnectServer");
                w.Type("PortNumber", "9999");

                w.Click("btnConnectServer");

                Assert.Equal(new[] { "Enter Server Name / IP where Print Manager is Running",
                    "Give Port Name to Print. Currently the default port number must be 9999",
                    "Specified value/file doesn't exist" }, w.Messages);
                // The failed connect creates no printer and leaves the connect button enabled for
                // another try.
                Assert.Null(w.Printer);
                Assert.True(w.Get<Button>("btnConnectServer").Enabled);
            });
        }
    }
}
