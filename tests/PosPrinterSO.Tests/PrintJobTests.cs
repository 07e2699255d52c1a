/*
 * Checks the exact CPCL text that the service object sends to the label printer for each
 * PosPrinter operation. The constructor enables the device through the shared fixture and Dispose
 * closes it, so each test starts from a fresh open. Printed runs one action and returns what the
 * fixture's label endpoint received during it. Most expectations wrap the commands in Header and
 * End. The page-mode, rotate-print and transaction tests first queue calls, then capture only the
 * call that sends the collected job.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.PointOfService;
using Xunit;

namespace PosPrinterSO.Tests
{
    /// <summary>
    /// One test a job of FenviRio, on the label printer CPCLLabel (ETHERNET to the printer stand-in,
    /// label length 600, page width 576, home 10/30, audit log on), opened, claimed and enabled
    /// through PosExplorer for each test.
    /// </summary>
    [Collection("printer")]
    public class PrintJobTests : IDisposable
    {
        /// <summary>
        /// CPCL session start: offset 0, 200 dpi horizontally and vertically, label height 600,
        /// quantity 1, followed by the page width.
        /// </summary>
        private const string Header = "! 0 200 200 600 1\r\nPW 576\r\n";
        /// <summary>
        /// FORM then PRINT closes a normal job; the CutPaper test shows a job ending in PRINT
        /// without FORM.
        /// </summary>
        private const string End = "FORM\r\nPRINT\r\n";
        // The rows of a 16 x 4 1-bit bitmap as EG sends them: a set bit is a black dot.
        private const string BitmapRows = "0FF055FFFFFFFFFF";

        private readonly PrinterFixture printers;
        private readonly PosPrinter printer;

        public PrintJobTests(PrinterFixture printers)
        {
            this.printers = printers;
            // Enabled afresh for every test, because xUnit creates a new instance of the class for
            // each one.
            printer = printers.Enable("CPCLLabel");
        }

        public void Dispose()
        {
            printer.Close();
        }

        private string Printed(Action job)
        {
            // Only the data sent while job runs is returned, so earlier queued calls show up only
            // when the capturing call sends them.
            return printers.Label.During(job);
        }

        /// <summary>
        /// A 16 x 4 1-bit bitmap: row 0 white-black halves, row 1 alternating, rows 2-3 black. Its
        /// palette holds black then white, or white then black with the bits the other way.
        /// </summary>
        private string WriteBitmap(bool whiteFirst = false)
        {
            // The same path on every call, so a second bitmap in one test overwrites the first.
            string path = Path.Combine(printers.Folder, "bitmap.bmp");
            using (Bitmap bitmap = new Bitmap(16, 4, PixelFormat.Format1bppIndexed))
            {
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, 16, 4), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
                // Stride is the row length rounded up to a multiple of four bytes, so
                // rows[data.Stride] is the first byte of row 1, not rows[2].
                byte[] rows = new byte[data.Stride * 4];
                rows[0] = 0xF0;
                rows[1] = 0x0F;
                // Row 1's second byte and all of rows 2 and 3 stay zero; with the default palette,
                // index 0 is black.
                rows[data.Stride] = 0xAA;
                if (whiteFirst)
                {
                    ColorPalette palette = bitmap.Palette;
                    palette.Entries[0] = Color.White;
                    palette.Entries[1] = Color.Black;
                    bitmap.Palette = palette;
                    // Inverting every byte (padding too) while swapping the palette keeps each
                    // pixel's colour. Both variants therefore look the same and must yield
                    // identical EG data.
                    for (int i = 0; i < rows.Length; i++)
                    {
                        rows[i] = (byte)~rows[i];
                    }
                }
                Marshal.Copy(rows, 0, data.Scan0, rows.Length);
                bitmap.UnlockBits(data);
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        [Fact]
        public void PrintNormalSendsTextWithBoldScaleJustificationLineFeedAndCut()
        {
            // Worked lines: "Bold" at y 30 and "Big" at 54, 24 dots lower. After SETMAG 2 2 the
            // step doubles, so "Mid" lands at 54 + 48 = 102.
            string printed = Printed(() => printer.PrintNormal(PrinterStation.Receipt, "ESC|bCBold\nESC|4CBig\nESC|cAMid\nESC|2lFEnd\nESC|100P"));

            Assert.Equal(Header + "SETMAG 1 1\r\nSETBOLD 2\r\nTEXT 7 0  10 30 Bold\r\nSETMAG 2 2\r\nTEXT 7 0  10 54 Big\r\n"
                + "TEXT 7 0  247 102 Mid\r\nTEXT 7 0  271 150  \r\nTEXT 7 0  271 198  \r\nTEXT 7 0  271 246  \r\nTEXT 7 0  271 294  \r\n"
                + "TEXT 7 0  247 294 End\r\nCUT\r\nSETMAG 1 1\r\n" + End, printed);
        }

        [Fact]
        public void PrintImmediateSendsEmbeddedDataAndTheRestAsText()
        {
            string printed = Printed(() => printer.PrintImmediate(PrinterStation.Receipt, "ESC|3EabcdefESC|N"));

            // The characters after ESC|3E go out directly, outside any TEXT command; the rest of
            // the string prints as ordinary text.
            Assert.Equal(Header + "ABC\r\nSETMAG 1 1\r\nTEXT 7 0  10 30 def\r\nSETMAG 1 1\r\n" + End, printed);
        }

        [Fact]
        public void PrintBarCodeSendsTheMeasuredBarcodeAndItsText()
        {
            string printed = Printed(() => printer.PrintBarCode(PrinterStation.Receipt, "123456789012", BarCodeSymbology.EanJan13, 80, 300,
                PosPrinter.PrinterBarCodeCenter, BarCodeTextPosition.Below));

            // EAN-13 has 95 modules, so 300 dots give a narrow bar of 3 dots.
            Assert.Equal(Header + "SETMAG 1 1\r\nCENTER 576\r\nBARCODE EAN13 3 1 80 0 30 123456789012\r\n\r\n"
                + "CENTER 576\r\nSETMAG 1 1\r\nT 7 0 10 114 123456789012\r\nLEFT \r\n" + End, printed);

            // The same barcode as an inline escape sequence in the text.
            printed = Printed(() => printer.PrintNormal(PrinterStation.Receipt, "ESC|32Rs104h80w300a-2t-13d123456789012eE\n"));
            // The inline sequence carries the same symbology, height, width, alignment and text
            // position as the PrintBarCode call above, so the same BARCODE line is required.
            Assert.Contains("BARCODE EAN13 3 1 80 0 30 123456789012\r\n", printed);
        }

        [Fact]
        public void PrintBitmapSendsTheBitmapCentred()
        {
            string bitmap = WriteBitmap();

            string printed = Printed(() => printer.PrintBitmap(PrinterStation.Receipt, bitmap, -11, PosPrinter.PrinterBitmapCenter));

            // EG 2 4 means 2 bytes per row (16 dots / 8) and 4 rows, followed by the row data.
            Assert.Equal(Header + "EG 2 4 275 30 " + BitmapRows + "\r\n" + End, printed);

            // With white first in the palette the same dots are sent, in page mode too.
            bitmap = WriteBitmap(true);
            printed = Printed(() => printer.PrintBitmap(PrinterStation.Receipt, bitmap, -11, PosPrinter.PrinterBitmapCenter));
            Assert.Equal(Header + "EG 2 4 275 30 " + BitmapRows + "\r\n" + End, printed);
            // PageModePrint(PageMode) starts collecting, so the PrintBitmap below is held until
            // PageModePrint(Normal) sends it, which is the only call captured.
            printer.PageModePrint(PageModePrintControl.PageMode);
            printer.PageModePrintArea = new Rectangle(0, 0, 400, 300);
            printer.PrintBitmap(PrinterStation.Receipt, bitmap, -11, PosPrinter.PrinterBitmapCenter);
            printed = Printed(() => printer.PageModePrint(PageModePrintControl.Normal));
            Assert.Equal(Header + "EG 2 4 280 0 " + BitmapRows + "\r\n" + End, printed);

            // In a rotate-print collection the bitmap prints in its place, after the text before it.
            printer.RotatePrint(PrinterStation.Receipt, PrintRotation.Rotate180);
            printer.PrintNormal(PrinterStation.Receipt, "Before\n");
            printer.PrintBitmap(PrinterStation.Receipt, bitmap, -11, PosPrinter.PrinterBitmapCenter);
            printed = Printed(() => printer.RotatePrint(PrinterStation.Receipt, PrintRotation.Normal));
            // The bitmap follows the text line, one 24-dot step lower at y 54 instead of 30.
            Assert.Equal(Header + "SETMAG 1 1\r\nTEXT 7 0  10 30 Before\r\nSETMAG 1 1\r\nEG 2 4 275 54 " + BitmapRows + "\r\n" + End, printed);
        }

        [Fact]
        public void SetBitmapIsPrintedByItsEscapeSequence()
        {
            // Stores bitmap number 1 for the receipt station. Nothing prints until the ESC|1B
            // sequence refers to it.
            printer.SetBitmap(1, PrinterStation.Receipt, WriteBitmap(), -11, PosPrinter.PrinterBitmapLeft);

            string printed = Printed(() => printer.PrintNormal(PrinterStation.Receipt, "ESC|1BAfter\n"));

            Assert.StartsWith(Header + "EG 2 4 10 30 " + BitmapRows + "\r\n", printed);
            Assert.Contains("TEXT 7 0  34 30 After\r\n", printed);
        }

        [Fact]
        public void SetLogoIsPrintedByItsEscapeSequence()
        {
            printer.SetLogo(PrinterLogoLocation.Top, "NORTHWIND");

            string printed = Printed(() => printer.PrintNormal(PrinterStation.Receipt, "ESC|tL\n"));

            // The logo text set with SetLogo is printed in place of the ESC|tL sequence as an
            // ordinary text line.
            Assert.Equal(Header + "SETMAG 1 1\r\nTEXT 7 0  10 30 NORTHWIND\r\nSETMAG 1 1\r\n" + End, printed);
        }

        [Fact]
        public void PageModePrintSendsThePageAtItsPosition()
        {
            printer.PageModePrint(PageModePrintControl.PageMode);
            printer.PageModePrintArea = new Rectangle(0, 0, 400, 300);
            printer.PageModeHorizontalPosition = 20;
            printer.PageModeVerticalPosition = 40;
            printer.PrintNormal(PrinterStation.Receipt, "Page\n");

            // Horizontal position 20 becomes x 20, and vertical position 40 plus the 24-dot gap
            // gives y 64.
            string printed = Printed(() => printer.PageModePrint(PageModePrintControl.Normal));

            // The vertical position is counted below the label gap of 24 dots.
            Assert.Equal(Header + "SETMAG 1 1\r\nTEXT 7 0  20 64 Page\r\nSETMAG 1 1\r\n" + End, printed);
        }

        [Theory]
        [InlineData(PrintRotation.Left90, "TEXT90 7 0  10 566 Turned")]
        [InlineData(PrintRotation.Right90, "TEXT270 7 0  566 10 Turned")]
        public void RotatePrintSendsRotatedText(PrintRotation rotation, string text)
        {
            printer.RotatePrint(PrinterStation.Receipt, rotation);
            printer.PrintNormal(PrinterStation.Receipt, "Turned\n");

            // Only the call ending the rotate-print collection sends data; each rotation uses its
            // own text command and coordinates.
            string printed = Printed(() => printer.RotatePrint(PrinterStation.Receipt, PrintRotation.Normal));

            Assert.Equal(Header + "SETMAG 1 1\r\n" + text + "\r\nSETMAG 1 1\r\n" + End, printed);
        }

        [Fact]
        public void TransactionPrintSendsTextBarcodeAndCutAsOneLabel()
        {
            printer.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);
            printer.PrintNormal(PrinterStation.Receipt, "First\n");
            printer.PrintBarCode(PrinterStation.Receipt, "ABC123", BarCodeSymbology.Code128, 50, 200, PosPrinter.PrinterBarCodeLeft, BarCodeTextPosition.None);
            printer.PrintNormal(PrinterStation.Receipt, "Second\n");
            printer.CutPaper(100);

            // Everything queued since TransactionPrint(Transaction), including the cut, goes out
            // under a single Header and End.
            string printed = Printed(() => printer.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal));

            Assert.Equal(Header + "SETMAG 1 1\r\nTEXT 7 0  10 30 First\r\nSETMAG 1 1\r\nBARCODE 128 1 1 50 10 54 ABC123\r\n\r\nLEFT \r\n"
                + "TEXT 7 0  10 118 Second\r\nSETMAG 1 1\r\nCUT\r\n" + End, printed);
        }

        [Fact]
        public void MarkFeedFeedsToTheNextLabel()
        {
            string printed = Printed(() => printer.MarkFeed(PrinterMarkFeeds.ToNextTopOfForm));

            // A feed to the next top of form sends an empty label: just the session start and its
            // end.
            Assert.Equal(Header + End, printed);
        }

        [Fact]
        public void CutPaperSendsACut()
        {
            string printed = Printed(() => printer.CutPaper(100));

            Assert.Equal(Header + "CUT\r\nPRINT\r\n", printed);
        }

        [Fact]
        public void ValidateDataRefusesAnEscapeSequenceThePrinterCannotPrint()
        {
            // This call must not throw: bold, double size, centring and cut are all printable.
            printer.ValidateData(PrinterStation.Receipt, "ESC|bCBold ESC|2CESC|cAESC|100P");

            // Reverse video is refused, and the exception carries ErrorCode.Failure.
            PosControlException refused = Assert.Throws<PosControlException>(() => printer.ValidateData(PrinterStation.Receipt, "ESC|rFBack"));
            Assert.Equal(ErrorCode.Failure, refused.ErrorCode);
        }

        [Fact]
        public void CheckHealthInternalAsksThePrinter()
        {
            Assert.Equal("Success", printer.CheckHealth(HealthCheckLevel.Internal));
            Assert.Equal("Success", printer.CheckHealthText);
        }

        [Fact]
        public void CheckHealthExternalPrintsTheTestLabel()
        {
            string printed = Printed(() => Assert.Equal("Success", printer.CheckHealth(HealthCheckLevel.External)));

            // The test label uses its own session start, 203 dots tall and 384 wide, not the
            // configured 600 and 576.
            Assert.StartsWith("! 0 200 200 203 1\r\n! U\r\nPW 384\r\n", printed);
            Assert.EndsWith("L 5 31 74 31 8\r\n" + End, printed);
        }

        [Fact]
        public void DirectIOSendsRawDataAndRaisesItsEvent()
        {
            DirectIOEventArgs raised = null;
            DirectIOData result = null;
            ((PosCommon)printer).DirectIOEvent += delegate(object sender, DirectIOEventArgs e) { raised = e; };

            // Command 0 with numeric data 5 and a raw CPCL string; the test expects the output to
            // gain a trailing CRLF after PRINT.
            string printed = Printed(() => result = printer.DirectIO(0, 5, "! 0 200 200 100 1\r\nTEXT 4 0 0 0 R@aw\r\nPRINT"));

            Assert.Equal("! 0 200 200 100 1\r\nTEXT 4 0 0 0 Raw\r\nPRINT\r\n", printed);
            // The numeric data comes back both in the returned DirectIOData and in the raised
            // event.
            Assert.Equal(5, result.Data);
            Assert.Equal(5, raised.Data);
        }

        [Fact]
        public void RetrieveStatisticsReportsTheDevice()
        {
            string statistics = printer.RetrieveStatistics();

            // Statistics come back as XML, so the test matches name and value elements as adjacent
            // text.
            Assert.Contains("<Name>ManufacturerName</Name><Value>Northwind Devices</Value>", statistics);
            Assert.Contains("<Name>Interface</Name><Value>ETHERNET</Value>", statistics);
        }

        [Fact]
        public void AuditLogHoldsWhatWasSent()
        {
            // The captured output is ignored; only the audit log file matters here.
            Printed(() => printer.PrintNormal(PrinterStation.Receipt, "Logged\n"));

            string log = File.ReadAllText(printers.AuditLog);
            Assert.Contains("[CPCLSO - ", log);
            // The log shows a "Print Data:" line followed by the CPCL exactly as sent, CRLF line
            // ends included.
            Assert.Contains("Print Data:\r\n" + Header + "SETMAG 1 1\r\nTEXT 7 0  10 30 Logged\r\n", log);
        }
    }
}
