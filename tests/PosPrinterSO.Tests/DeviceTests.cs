/*
 * Runs the CPCL service object through PosExplorer against the fixture's test printers, checking
 * the exact command text each port receives and the error each unsupported request raises. Most
 * tests enable a logical device from the shared PrinterFixture, and several capture output with
 * PrinterOutput.During around the call under test. Every test closes the printer in a finally
 * block. The devices differ in port, media, cutter and polling as the fixture configures them. The
 * polling test also kills one printer process and starts another to follow the status changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.PointOfService;
using Xunit;

namespace PosPrinterSO.Tests
{
    /// <summary>
    /// The other ports and printer states, and the rules the print jobs rest on.
    /// </summary>
    [Collection("printer")]
    public class DeviceTests
    {
        /// <summary>
        /// Start of each label form: a 600-dot form with a 576-dot page width, the labellength and
        /// pagewidth the fixture writes for CPCLLabel and CPCLUsb.
        /// </summary>
        private const string LabelHeader = "! 0 200 200 600 1\r\nPW 576\r\n";

        private readonly PrinterFixture printers;

        /// <summary>
        /// xUnit passes in the single PrinterFixture of the "printer" collection, so printers and
        /// configuration are set up once, and tests in the collection don't run in parallel.
        /// </summary>
        public DeviceTests(PrinterFixture printers)
        {
            this.printers = printers;
        }

        [Fact]
        public void FilePortGetsContinuousFormsWithoutLabelFeed()
        {
            PosPrinter printer = printers.Enable("CPCLFile");
            try
            {
                // FileOutput reads the FILE port's output file; in the expected text, 10 is the
                // configured lHomeLeft and 7 the defaultfont.
                string printed = printers.FileOutput.During(() => printer.PrintNormal(PrinterStation.Receipt, "File\n"));

                // Continuous media: a 1000-dot form, printing from the top and no FORM.
                Assert.Equal("! 0 200 200 1000 1\r\nPW 576\r\nSETMAG 1 1\r\nTEXT 7 0  10 0 File\r\nSETMAG 1 1\r\nPRINT\r\n", printed);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void PrinterWithoutCutterRefusesCuts()
        {
            PosPrinter printer = printers.Enable("CPCLFile");
            try
            {
                Assert.False(printer.CapRecPaperCut);
                // CutPaper is refused as Illegal when the cutter capability is off, while the cut
                // escape sequence ESC|100P fails validation with Failure instead.
                Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.CutPaper(100)).ErrorCode);
                Assert.Equal(ErrorCode.Failure, Assert.Throws<PosControlException>(() => printer.ValidateData(PrinterStation.Receipt, "ESC|100P")).ErrorCode);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void LineCharsListCountsCharactersInEveryMapMode()
        {
            PosPrinter printer = printers.Enable("CPCLFile");
            try
            {
                // RecLineCharsList counts characters per line, so switching MapMode to metric,
                // which changes the unit of distances, must leave the list unchanged.
                int[] inDots = printer.RecLineCharsList;
                printer.MapMode = MapMode.Metric;
                Assert.Equal(inDots, printer.RecLineCharsList);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void TextLongerThanTheLabelGoesOnTheNextLabelAfterTheTearOffBeep()
        {
            PosPrinter printer = printers.Enable("CPCLLabel");
            try
            {
                StringBuilder lines = new StringBuilder();
                for (int line = 1; line <= 25; line++)
                {
                    lines.Append("L" + line + "\n");
                }

                string printed = printers.Label.During(() => printer.PrintNormal(PrinterStation.Receipt, lines.ToString()));

                // 600 dots less the home top of 30 hold 22 lines of 24 dots.
                int second = printed.IndexOf(LabelHeader, 1);
                // Lines step by 24 dots from home top 30, so L22 lands at 30 + 21 × 24 = 534 and
                // closes the first label with the tear-off BEEP and FORM; L23 restarts at 30 on
                // the next label, and L25 ends at 30 + 2 × 24 = 78.
                Assert.EndsWith("TEXT 7 0  10 534 L22\r\nBEEP 16\r\nFORM\r\nPRINT\r\n", printed.Substring(0, second));
                Assert.StartsWith(LabelHeader + "SETMAG 1 1\r\nTEXT 7 0  10 30 L23\r\n", printed.Substring(second));
                Assert.EndsWith("TEXT 7 0  10 78 L25\r\nSETMAG 1 1\r\nFORM\r\nPRINT\r\n", printed);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void EachMarkFeedOfATransactionFeedsOnce()
        {
            PosPrinter printer = printers.Enable("CPCLLabel");
            try
            {
                printer.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);
                printer.MarkFeed(PrinterMarkFeeds.ToNextTopOfForm);
                printer.MarkFeed(PrinterMarkFeeds.ToNextTopOfForm);

                // The mark feeds are held until the transaction ends with Normal, and each gives
                // its own empty form, so two feeds must produce exactly two header, FORM and PRINT
                // sequences.
                string printed = printers.Label.During(() => printer.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal));

                Assert.Equal(LabelHeader + "FORM\r\nPRINT\r\n" + LabelHeader + "FORM\r\nPRINT\r\n", printed);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void BarcodeWiderThanTheLabelIsRefused()
        {
            PosPrinter printer = printers.Enable("CPCLLabel");
            try
            {
                // A width of 600 dots is more than CPCLLabel's 576-dot page width, so the bar code
                // is refused as Illegal.
                PosControlException refused = Assert.Throws<PosControlException>(() => printer.PrintBarCode(PrinterStation.Receipt, "123456789012",
                    BarCodeSymbology.EanJan13, 80, 600, PosPrinter.PrinterBarCodeLeft, BarCodeTextPosition.None));
                Assert.Equal(ErrorCode.Illegal, refused.ErrorCode);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void BitmapThatIsNotABmpFileIsRefused()
        {
            // A real PNG file is written first, so the refusal comes from the file's format and
            // not from a missing path.
            string png = Path.Combine(printers.Folder, "picture.png");
            using (Bitmap bitmap = new Bitmap(8, 8))
            {
                bitmap.Save(png, ImageFormat.Png);
            }
            PosPrinter printer = printers.Enable("CPCLLabel");
            try
            {
                PosControlException refused = Assert.Throws<PosControlException>(() => printer.PrintBitmap(PrinterStation.Receipt, png, -11, PosPrinter.PrinterBitmapLeft));
                Assert.Equal(ErrorCode.Extended, refused.ErrorCode);
                Assert.Equal(207, refused.ErrorCodeExtended);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void UsbPrinterGetsOnlyTheStatusQueriesAndTheForms()
        {
            PosPrinter printer = printers.Enable("CPCLUsb");
            try
            {
                // During removes the ESC h status queries from the captured text, so what remains
                // must begin with a form header and carry no NUL bytes.
                string printed = printers.Usb.During(() => printer.PrintNormal(PrinterStation.Receipt, "Usb\n"));
                Assert.StartsWith(LabelHeader, printed);
                Assert.DoesNotContain("\0", printed);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void UnreachablePrinterCannotBeClaimed()
        {
            // The printer is only opened, not claimed: CPCLGone's port was free when the
            // configuration was written and nothing listens on it, so Claim fails with NoHardware.
            PosPrinter printer = printers.Create("CPCLGone");
            printer.Open();
            try
            {
                Assert.Equal(ErrorCode.NoHardware, Assert.Throws<PosControlException>(() => printer.Claim(1000)).ErrorCode);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void CoverOpenAndPaperOutAreReportedAndFailTheHealthCheck()
        {
            PosPrinter printer = printers.Enable("CPCLCover");
            try
            {
                Assert.True(printer.CoverOpen);
                Assert.True(printer.RecEmpty);
                // With the cover open and paper out, the internal health check throws Offline and
                // still sets CheckHealthText.
                Assert.Equal(ErrorCode.Offline, Assert.Throws<PosControlException>(() => printer.CheckHealth(HealthCheckLevel.Internal)).ErrorCode);
                Assert.Equal("Offline", printer.CheckHealthText);
            }
            finally
            {
                printer.Close();
            }
        }

        [Fact]
        public void PrinterThatStopsAnsweringGoesOfflineAndOnlineWhenItIsBack()
        {
            PosPrinter printer = printers.Enable("CPCLPoll");
            List<int> statuses = new List<int>();
            // Status events arrive on another thread, so the list is locked, and the
            // AutoResetEvent lets the test wait for each event in turn, resetting itself after
            // every wait.
            AutoResetEvent changed = new AutoResetEvent(false);
            ((PosCommon)printer).StatusUpdateEvent += delegate(object sender, StatusUpdateEventArgs e)
            {
                lock (statuses)
                {
                    statuses.Add(e.Status);
                }
                changed.Set();
            };
            try
            {
                // Killing the printer process drops its connection; CPCLPoll is polled every
                // second, so the offline change should come well within the 10-second wait.
                printers.Poll.Process.Kill();

                Assert.True(changed.WaitOne(10000));
                Assert.Equal(new[] { (int)PowerState.Offline }, statuses);
                Assert.Equal(PowerState.Offline, printer.PowerState);
                // While the device is offline, printing is refused as Illegal.
                Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => printer.PrintNormal(PrinterStation.Receipt, "Lost\n")).ErrorCode);

                // A new printer process is started on the port the old one used, so the next polls
                // reach it again.
                PrinterOutput back = printers.StartPrinter("back", 0, printers.Poll.Port);
                Assert.True(changed.WaitOne(10000));
                // The pause spans more than two 1-second polls, so any further status change would
                // reach the list before it is checked to hold exactly Offline then Online.
                Thread.Sleep(2500);
                Assert.Equal(new[] { (int)PowerState.Offline, (int)PowerState.Online }, statuses);
                Assert.Contains("Back", back.During(() => printer.PrintNormal(PrinterStation.Receipt, "Back\n")));
            }
            finally
            {
                printer.Close();
            }
        }
    }
}
