using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using UsbPortCommunication;
using BluetoothCommunication;
using SerialPortCommunication;
using TCPLibraryCommunication;
using FilePortCommunication;
using ParallelPortCommunication;

namespace PosPrinterSO
{
    /// <summary>
    /// The CPCL PosPrinter service object. PosExplorer finds it by this attribute and joins it with
    /// the devices that DeviceManager registers under the service object name CPCLSO.
    /// </summary>
    [ServiceObject(DeviceType.PosPrinter, "CPCLSO", "Northwind CPCL Service Object", 1, 14)]
    public partial class FenviRio : PosPrinterBase
    {
        #region Fields

        // Status byte of the printer's reply to ESC 'h': bit 0 busy, bit 1 paper out, bit 2 cover
        // (head latch) open.
        private const int StatusPaperOut = 0x02;
        private const int StatusCoverOpen = 0x04;

        // UPOS status values of the StatusUpdate event.
        private const int StatusUpdateCoverOpen = 11;
        private const int StatusUpdateCoverOK = 12;
        private const int StatusUpdateRecEmpty = 24;
        private const int StatusUpdateRecPaperOK = 26;

        // Device configuration, read by Open.
        private string interfaceType;
        private string portName;
        private int portno;
        private uint baudRate;
        private byte dataBits;
        private byte stopBits;
        private byte parity;
        private ushort timeout;
        private uint flowControl;
        private string dpi;
        private string speed;
        private string darkness;
        private string units;
        private byte recLinesToPaperCut;
        private string trackingMode;
        private string opearationMode;
        private string notifyTearOff;
        private string hasCutter;
        private bool isContinuous;
        private string hostName;
        private string serviceObjectName;
        private string remoteServerName;
        private string remotePortNo;
        private string printerLogicalName;
        private bool printManagerEnabled;
        private bool prnMgrObj;
        private string MyHealthText;

        // Logging.
        private string logSwitch;
        private string logFile;
        private string statusLogFileName;
        private string auditLogFileName;
        private string pathLogging;
        private string pathLogging64;
        private string pathCtrlAsmbly;
        private string pathCtrlAsmbly64;

        // Label and page geometry, in dots.
        private int pageWidth;
        private int labelLength;
        private int labelLengthChk;
        private int nonContMediaGap;
        private int xPos;
        private int yPos;
        private int currentXPos;
        private int xPosDefault;
        private int yPosDefault;
        private int pgWidth;
        private int pgHeight;
        private int pgXPos;
        private int pgYPos;
        private int pgHorPos;
        private int pgVerPos;
        private bool yPOSIncreased;
        private int leftXPosStart;
        private int centerXPosStart;
        private int rightXPosStart;
        private int leftXPosEnd;
        private int centerXPosEnd;

        // Text style of the line being formed; the prev* fields hold what the form has been told.
        private Hashtable hsFont;
        private FontTypeFace objFontTypeFace;
        private int currentFontIndex;
        private string fontNumber;
        private string defaultfontNumber;
        private string currFontFace;
        private string prevFontFace;
        private int fontSize;
        private int fontHeight;
        private int fontWidth;
        private int lineHeight;
        private int charGapWidth;
        private int charTotalWidth;
        private int defaultFontHeight;
        private int curFontHeight;
        private int curLineHeight;
        private int curHeightRatio;
        private int curHorzScale;
        private int curVertScale;
        private int prevHorzScale;
        private int prevVertScale;
        private bool isBold;
        private bool prevIsBold;
        private int underLineThickness;
        private int thinknessFactor;
        private int currentJustify;
        private string rotationMode;

        // Escape sequence parsing.
        private string EscSymbol;
        private char[] newLine;
        private int valueN;
        private bool flagChk;

        // Form buffers. The left, centre and right buffers hold one row per text fragment, its
        // columns split by ctrlCharColSeparator and ended by ctrlCharRowSeparator; bitmaps sit
        // between ctrlCharBmpIdentifier and ctrlCharBmpEndIdentifier.
        private StringBuilder formattedData;
        private StringBuilder formedData;
        private StringBuilder leftText;
        private StringBuilder centerText;
        private StringBuilder rightText;
        private char ctrlCharRowSeparator;
        private char ctrlCharColSeparator;
        private char ctrlCharBmpIdentifier;
        private char ctrlCharBmpEndIdentifier;

        // Bitmaps and barcodes.
        private BitmapInfo[] objBitmapInfo;
        private Hashtable hsBitmap;
        private int bmpNumberIncr;
        private int bitmapWidthIncrement;
        private int bitmapHeightIncrement;
        private int barcodeWidthIncrment;
        private int barcodeHeightIncrment;
        private int barcodeActualWidth;
        private int barcodeActualHeight;
        private string barcodeNarrowWidth;

        // Ports and status polling.
        private USBPortComm objUsbPortComm;
        private SerialPortComm objSerialPortComm;
        private BlueToothComm objBlueToothComm;
        private EthernetComm objEthernetComm;
        private ParallelPortComm objParallelInterface;
        private FILEPortComm objFileInterface;
        private int prnStatus;
        private Mutex objMutex;
        private System.Threading.Timer objTimer;
        private TimerCallback objTimerCallback;
        private int periodInterval;
        private int dueTimeInterval;
        private ChkHealth objChkHealth;
        private ILegacyControlObject objIlegacy;

        #endregion

        #region Constructor

        /// <summary>
        /// Gives every field the value the layout engine starts from. Open then applies the device
        /// configuration over the geometry and port values.
        /// </summary>
        public FenviRio()
        {
            interfaceType = string.Empty;
            portName = string.Empty;
            portno = 9100;
            baudRate = 9600;
            dataBits = 8;
            stopBits = 1;
            timeout = 240;
            dpi = "203";
            speed = string.Empty;
            darkness = string.Empty;
            units = string.Empty;
            trackingMode = string.Empty;
            opearationMode = string.Empty;
            notifyTearOff = string.Empty;
            hasCutter = string.Empty;
            // Open clears it unless the configured tracking mode is Continuous.
            isContinuous = true;
            hostName = string.Empty;
            serviceObjectName = "CPCLSO";
            MyHealthText = string.Empty;

            logSwitch = "OFF";
            statusLogFileName = "CPCLSO_Status.log";
            auditLogFileName = "CPCLSO_Audit.log";
            pathLogging = "SOFTWARE\\POSfor.Net\\Logging";
            pathLogging64 = "SOFTWARE\\Wow6432Node\\POSfor.Net\\Logging";
            pathCtrlAsmbly = "SOFTWARE\\POSfor.Net\\ControlAssemblies";
            pathCtrlAsmbly64 = "SOFTWARE\\Wow6432Node\\POSfor.Net\\ControlAssemblies";

            pageWidth = 576;
            labelLength = 800;
            labelLengthChk = labelLength;
            nonContMediaGap = 24;

            hsFont = new Hashtable();
            currFontFace = string.Empty;
            prevFontFace = string.Empty;
            fontNumber = string.Empty;
            defaultfontNumber = string.Empty;
            curHeightRatio = 1;
            curHorzScale = 1;
            curVertScale = 1;
            prevHorzScale = 1;
            prevVertScale = 1;
            thinknessFactor = 1;
            currentJustify = 1;
            rotationMode = string.Empty;

            EscSymbol = Convert.ToChar(27).ToString() + "|";
            newLine = new char[] { '\r', '\n' };

            formattedData = new StringBuilder();
            formedData = new StringBuilder();
            leftText = new StringBuilder();
            centerText = new StringBuilder();
            rightText = new StringBuilder();
            ctrlCharRowSeparator = (char)30;
            ctrlCharColSeparator = (char)31;
            ctrlCharBmpIdentifier = (char)2;
            ctrlCharBmpEndIdentifier = (char)3;

            // ESC|#B accepts bitmap numbers 1 to 20.
            objBitmapInfo = new BitmapInfo[20];
            hsBitmap = new Hashtable();
            bitmapWidthIncrement = 8;
            bitmapHeightIncrement = 8;
            barcodeWidthIncrment = 10;
            barcodeHeightIncrment = 10;
            barcodeNarrowWidth = string.Empty;

            objMutex = new Mutex();
            // Seconds until Open turns them into milliseconds.
            periodInterval = 5;
            dueTimeInterval = 1000;
        }

        #endregion

        #region Overrides

        public override event DirectIOEventHandler DirectIOEvent;

        /// <summary>
        /// Prints the text as one form, laid out from the top of the label.
        /// </summary>
        protected override PrintResults PrintNormalImpl(PrinterStation station, PrintOperationState state, string data)
        {
            try
            {
                PrintResults ret = new PrintResults();
                PrepareToPrint();
                ResetToDefault();
                // A bad escape sequence refuses the whole text before anything is sent.
                CheckEscapeSequence(station, data);
                formattedData = new StringBuilder();
                LogInfo("PrintNormal's Input:", data);
                PrintWithNonContinuousMode(data, "LINE");
                if (formattedData.Length > 0)
                {
                    formattedData.Append(GetMag(currFontFace, 1, 1));
                }
                PrintForm(formattedData.ToString());
                formattedData = new StringBuilder();
                ResetToDefault();
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Output is not buffered, so printing immediately is printing normally.
        /// </summary>
        protected override void PrintImmediateImpl(PrinterStation station, PrintOperationState state, string data)
        {
            try
            {
                PrintNormalImpl(station, state, data);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Both stations are the one label, so data1 is printed and then data2.
        /// </summary>
        protected override PrintResults PrintTwoNormalImpl(PrinterStation stations, PrintOperationState state, string data1, string data2)
        {
            try
            {
                PrintResults ret = PrintNormalImpl(stations, state, data1);
                if (!string.IsNullOrEmpty(data2))
                {
                    PrintNormalImpl(stations, state, data2);
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override PrintResults PrintBarCodeImpl(PrinterStation station, PrintOperationState state, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition)
        {
            try
            {
                PrintResults ret = new PrintResults();
                PrepareToPrint();
                ResetToDefault();
                formattedData = new StringBuilder();
                StringBuilder strBarcode = BarcodeDataForm(data, symbology, height, width, alignment, textPosition, "LINE");
                formattedData.Append(strBarcode.ToString());
                LogInfo("Barcode Input Data ", "Data:" + data + "\r\nSymbology:" + symbology.ToString() + "\r\nHeight:" + height.ToString()
                    + "\r\nWidth:" + width.ToString() + "\r\nAlignment:" + alignment.ToString() + "\r\nTextPosition:" + textPosition.ToString());
                PrintForm(formattedData.ToString());
                formattedData = new StringBuilder();
                ResetToDefault();
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the bitmap as a form of its own at the current position. The position is kept.
        /// </summary>
        protected override PrintResults PrintBitmapImpl(PrinterStation station, string fileName, int width, int alignment)
        {
            try
            {
                PrintResults ret = new PrintResults();
                PrepareToPrint();
                int startYPos = yPos;
                LogInfo("PrintBitmap's input:", "FileName:" + fileName + "\r\nAlignment:" + alignment.ToString() + "\r\nWidth:" + width.ToString());
                PrintForm(PrintBitmap(fileName, alignment));
                yPos = startYPos;
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inside a print call (ESC|#P, ESC|#fP, a cut in a transaction) the cut goes into the form
        /// being built, so the printer cuts after printing it; otherwise a form holding only the cut
        /// is sent at once.
        /// </summary>
        protected override PrintResults CutPaperImpl(int percentage)
        {
            try
            {
                PrepareToPrint();
                if (formattedData.Length > 0 || leftText.Length > 0 || centerText.Length > 0 || rightText.Length > 0)
                {
                    formattedData.Append("CUT\r\n");
                }
                else
                {
                    StringBuilder cutForm = FormHeaderCommand();
                    cutForm.Append("CUT\r\n");
                    cutForm.Append("PRINT\r\n");
                    PrintData(cutForm.ToString());
                }
                LogInfo("Cut Paper:", percentage.ToString());
                return new PrintResults();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override PrintResults MarkFeedImpl(PrinterMarkFeeds type)
        {
            try
            {
                PrepareToPrint();
                StringBuilder markFeed = FormHeaderCommand();
                markFeed.Append(FormDataMarkFeed(type).ToString());
                markFeed.Append("PRINT\r\n");
                LogInfo("Mark Feed Input:", "Mark Feed Type" + type.ToString());
                PrintData(markFeed.ToString());
                ResetToDefault();
                return new PrintResults();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Refuses data whose escape sequences the printer cannot print.
        /// </summary>
        public override void ValidateData(PrinterStation station, string data)
        {
            try
            {
                base.ValidateData(station, data);
                CheckEscapeSequence(station, data);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores the bitmap for ESC|#B in slot bitmapNumber (1 to 20); an empty file name clears
        /// the slot.
        /// </summary>
        public override void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment)
        {
            try
            {
                base.SetBitmap(bitmapNumber, station, fileName, width, alignment);
                if (bitmapNumber < 1 || bitmapNumber > objBitmapInfo.Length)
                {
                    throw new PosControlException("Invalid Bitmap Number", ErrorCode.Illegal);
                }
                if (fileName.Length == 0)
                {
                    objBitmapInfo[bitmapNumber - 1] = new BitmapInfo();
                    return;
                }
                Bitmap bm = new Bitmap(fileName);
                if (Path.GetExtension(fileName).ToUpper() != ".BMP")
                {
                    throw new PosControlException("Bad Format", ErrorCode.Extended, 207);
                }
                objBitmapInfo[bitmapNumber - 1].graphicData = GetBitmapString(fileName, bm);
                objBitmapInfo[bitmapNumber - 1].width = bm.Width;
                objBitmapInfo[bitmapNumber - 1].height = bm.Height;
                objBitmapInfo[bitmapNumber - 1].alignment = alignment;
                LogInfo("SetBitmap's input:", "Number:" + bitmapNumber.ToString() + "\r\nFileName:" + fileName + "\r\nAlignment:" + alignment.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stops the status poll and closes the port before the device is released.
        /// </summary>
        public override void Release()
        {
            try
            {
                if (objTimer != null)
                {
                    objTimer.Dispose();
                    objTimer = null;
                    objTimerCallback = null;
                }
                DisposeCommunicationObject();
                base.Release();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void Close()
        {
            try
            {
                if (Claimed)
                {
                    Release();
                }
                base.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The CPCL form header: offset 0, 200 by 200 resolution, the label length as the form
        /// height, one copy, then the page width.
        /// </summary>
        private StringBuilder FormHeaderCommand()
        {
            StringBuilder header = new StringBuilder();
            header.Append("! 0 200 200 ").Append(labelLength.ToString()).Append(" 1\r\n");
            header.Append("PW ").Append(pageWidth.ToString()).Append("\r\n");
            return header;
        }

        /// <summary>
        /// The form header of page mode, sized by the page mode area.
        /// </summary>
        private StringBuilder PageModeFormHeaderCommand()
        {
            StringBuilder header = new StringBuilder();
            header.Append("! 0 200 200 ").Append(Properties.PageModeArea.Y.ToString()).Append(" 1\r\n");
            header.Append("PW ").Append(Properties.PageModeArea.X.ToString()).Append("\r\n");
            return header;
        }

        private StringBuilder FormHeaderCommandPM()
        {
            return PageModeFormHeaderCommand();
        }

        /// <summary>
        /// The printer must be online; when the label length changed, printing starts on the next
        /// label.
        /// </summary>
        private void PrepareToPrint()
        {
            if (PowerState != PowerState.Online)
            {
                throw new PosControlException("Printer not connected", ErrorCode.Illegal);
            }
            if (!isContinuous && labelLength != labelLengthChk)
            {
                labelLengthChk = labelLength;
                FormFeed();
            }
        }

        /// <summary>
        /// Sends the commands as one form, with FORM on labels. Nothing is sent when there are none.
        /// </summary>
        private void PrintForm(string body)
        {
            if (body.Length > 0)
            {
                StringBuilder form = FormHeaderCommand();
                form.Append(body);
                if (!isContinuous)
                {
                    form.Append("FORM\r\n");
                }
                form.Append("PRINT\r\n");
                PrintData(form.ToString());
            }
        }

        /// <summary>
        /// Feeds an empty label, so that printing starts on the next one after the label length
        /// changed.
        /// </summary>
        private void FormFeed()
        {
            try
            {
                StringBuilder feed = FormHeaderCommand();
                feed.Append("FORM\r\n");
                feed.Append("PRINT\r\n");
                PrintData(feed.ToString());
                yPos = yPosDefault;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lays out the rows of the current line: the left, centre and right buffers in that order
        /// (each one checks against the ones before it), then empties all three.
        /// </summary>
        private void DoJustify(string option)
        {
            try
            {
                if (leftText.Length > 0)
                {
                    DoAlignment(leftText.ToString(), 1, option);
                }
                if (centerText.Length > 0)
                {
                    DoAlignment(centerText.ToString(), 2, option);
                }
                if (rightText.Length > 0)
                {
                    DoAlignment(rightText.ToString(), 3, option);
                }
                leftText = new StringBuilder();
                centerText = new StringBuilder();
                rightText = new StringBuilder();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Switches to justification 1 (left), 2 (centre) or 3 (right) and queues the text that
        /// follows the escape sequence there.
        /// </summary>
        private void SetJustification(string data, int justify)
        {
            try
            {
                currentJustify = justify;
                if (data.Length > 0)
                {
                    FormJustificationString(data, "0", "0");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns the receipt line metrics, which SetReceiptLineProperties sets in dots, into the
        /// units of MapMode.
        /// </summary>
        private void UnitConversion()
        {
            try
            {
                double factor = 1;
                switch (MapMode)
                {
                    case MapMode.English:
                        factor = 5;
                        break;
                    case MapMode.Metric:
                        factor = 12.5;
                        break;
                    case MapMode.Twip:
                        factor = 7.2;
                        break;
                }
                if (factor != 1)
                {
                    RecLineHeight = Convert.ToInt32(RecLineHeight * factor);
                    RecLineSpacing = Convert.ToInt32(RecLineSpacing * factor);
                    Properties.RecLineWidth = Convert.ToInt32(Properties.RecLineWidth * factor);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the attribute tail of a row (everything from its first column separator) with
        /// the unit feed column set to 0, so a unit feed moves the paper only once.
        /// </summary>
        private string CheckUnitFeed(string escData)
        {
            try
            {
                string[] columns = escData.Split(ctrlCharColSeparator);
                // Column 0 is empty (the tail starts with a separator), so the unit feed, the
                // fifth column of a row, is at index 4.
                if (columns.Length > 4)
                {
                    columns[4] = "0";
                }
                return string.Join(ctrlCharColSeparator.ToString(), columns);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Tells whether text pendingWidth wide still fits in freeWidth. When the row at index
        /// goes on without a blank, its first word belongs to the pending word and must fit too.
        /// </summary>
        private bool CheckSpace(string[] rows, int index, int freeWidth, int pendingWidth)
        {
            try
            {
                int nextWordWidth = 0;
                if (index < rows.Length)
                {
                    string[] columns = rows[index].Split(ctrlCharColSeparator);
                    if (columns.Length > 8 && columns[0].Length > 0 && columns[0][0] != ' ')
                    {
                        string word = columns[0];
                        if (word.IndexOf(' ') > 0)
                        {
                            word = word.Substring(0, word.IndexOf(' '));
                        }
                        nextWordWidth = word.Length * Convert.ToInt32(columns[8]) * Convert.ToInt32(columns[1]);
                    }
                }
                return pendingWidth + nextWordWidth <= freeWidth;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The CPCL command of a barcode of the type GetBarcodeType named, at x, y. Linear barcodes
        /// get BARCODE (VBARCODE when rotated Left90) with the narrow bar that BarcodeDetails
        /// measured; PDF417, MaxiCode and GS1 DataBar get their own commands.
        /// </summary>
        private StringBuilder BarcodeCommandForm(string type, string data, int x, int y, int width, int height)
        {
            try
            {
                StringBuilder command = new StringBuilder();
                string barcode = rotationMode == "Left90" ? "VBARCODE" : "BARCODE";
                int narrowWidth = 1;
                if (barcodeNarrowWidth.Length > 0 && Convert.ToInt32(barcodeNarrowWidth) > 0)
                {
                    narrowWidth = Convert.ToInt32(barcodeNarrowWidth);
                }
                // Wide to narrow ratio code of the linear barcodes: 1 is 2.0:1, 3 is 3.0:1 (ITF,
                // as the measuring encodes it).
                string ratio = "1";
                string cpclType = type;
                switch (type)
                {
                    case "PDF417":
                        command.Append(barcode + " PDF-417 " + x.ToString() + " " + y.ToString() + "\r\n");
                        command.Append(data + "\r\n");
                        command.Append("ENDPDF\r\n");
                        return command;
                    case "MAXICODE":
                        command.Append(barcode + " MAXICODE " + x.ToString() + " " + y.ToString() + "\r\n");
                        command.Append("MSG " + data + "\r\n");
                        command.Append("ENDMAXICODE\r\n");
                        return command;
                    case "GS1DATABAR":
                    case "GS1DATABAREXPANDED":
                        // Unit width 2, separator height 3, 22 segments; type 1 is GS1 DataBar and 6
                        // GS1 DataBar Expanded.
                        command.Append(barcode + " RSS " + x.ToString() + " " + y.ToString() + " 2 " + height.ToString() + " 3 22 "
                            + (type == "GS1DATABAR" ? "1" : "6") + " " + data + "\r\n");
                        return command;
                    case "CODE128":
                    case "CODE128PARSED": cpclType = "128"; break;
                    case "EAN128": cpclType = "UCCEAN128"; break;
                    case "CODE39": cpclType = "39"; break;
                    case "CODE93": cpclType = "93"; break;
                    case "EAN13S":
                    case "EANJAN13": cpclType = "EAN13"; break;
                    case "EAN8S":
                    case "EANJAN8": cpclType = "EAN8"; break;
                    case "UPCAS": cpclType = "UPCA"; break;
                    case "UPCES": cpclType = "UPCE"; break;
                    case "UPCD2": cpclType = "UPCA2"; break;
                    case "UPCD5": cpclType = "UPCA5"; break;
                    case "ITF":
                        cpclType = "I2OF5";
                        ratio = "3";
                        break;
                }
                command.Append(barcode + " " + cpclType + " " + narrowWidth.ToString() + " " + ratio + " " + height.ToString()
                    + " " + x.ToString() + " " + y.ToString() + " " + data + "\r\n");
                return command;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The EG command of a bitmap in page mode, at the current page position.
        /// </summary>
        private StringBuilder FormPrintBitmapData(PrinterStation station, string fileName, int width, int alignment)
        {
            try
            {
                return new StringBuilder(PrintBitmapPageMode(fileName, alignment));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ends a print job: text style and font back to normal, rows emptied, the position back to
        /// the top of the label, no rotation and no page area.
        /// </summary>
        private void ResetToDefault()
        {
            try
            {
                ResetToDefaultTransaction();
                xPos = xPosDefault;
                yPos = yPosDefault;
                pgWidth = 0;
                pgHeight = 0;
                pgXPos = 0;
                pgYPos = 0;
                pgHorPos = 0;
                pgVerPos = 0;
                rotationMode = string.Empty;
                hsBitmap = new Hashtable();
                bmpNumberIncr = 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ends one text operation of a transaction: its style is dropped and the next one starts
        /// at the left margin of the current line.
        /// </summary>
        private void ResetToDefaultTransaction()
        {
            try
            {
                ResetToDefaultRotate();
                currentXPos = xPosDefault;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ends one text operation of a rotate print. The position is kept, because the lines of a
        /// rotated collection advance along currentXPos.
        /// </summary>
        private void ResetToDefaultRotate()
        {
            try
            {
                isBold = false;
                underLineThickness = 0;
                curHorzScale = 1;
                curVertScale = 1;
                curHeightRatio = 1;
                currentJustify = 1;
                thinknessFactor = 1;
                if (currentFontIndex != 0 && hsFont.ContainsKey(0))
                {
                    FontInitialize(0);
                }
                curLineHeight = lineHeight;
                leftText = new StringBuilder();
                centerText = new StringBuilder();
                rightText = new StringBuilder();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ends one text operation in page mode; the page position and direction are kept.
        /// </summary>
        private void ResetToDefaultPageMode()
        {
            try
            {
                ResetToDefaultRotate();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Forgets what the form was told about magnification, bold and font, so the next form
        /// sends them again.
        /// </summary>
        private void ResetPreviousValues()
        {
            prevHorzScale = 1;
            prevVertScale = 1;
            prevIsBold = false;
            prevFontFace = string.Empty;
        }

        private void LogInfo(string title, string data)
        {
            Log(title + "\r\n" + data);
        }

        /// <summary>
        /// Asks the printer for its status byte. Returns an empty string when it is ready, otherwise
        /// the ':'-separated tokens NOT_RESPOND (no reply), COVER_OPEN and PAPER_OUT.
        /// </summary>
        private string CheckHealthStatus()
        {
            byte[] statusByte;
            objMutex.WaitOne();
            try
            {
                statusByte = GetPrinterStatus(new byte[] { 27, 104 });
            }
            catch (PosControlException)
            {
                return "NOT_RESPOND";
            }
            finally
            {
                objMutex.ReleaseMutex();
            }
            return StatusTokens(statusByte[0]);
        }

        private string StatusTokens(int status)
        {
            string result = string.Empty;
            if ((status & StatusCoverOpen) != 0)
            {
                result = "COVER_OPEN";
            }
            if ((status & StatusPaperOut) != 0)
            {
                result += (result.Length > 0 ? ":" : string.Empty) + "PAPER_OUT";
            }
            return result;
        }

        /// <summary>
        /// Raises the error of a negative port code (see PortComm).
        /// </summary>
        private void RaiseErrorMsg(int code)
        {
            switch (code)
            {
                case PortComm.OpenFailed:
                    throw new PosControlException("Unable to open the printer port " + interfaceType, ErrorCode.NoHardware, code);
                case PortComm.NotOpen:
                    throw new PosControlException("Printer port not open", ErrorCode.Closed, code);
                case PortComm.NoReply:
                    throw new PosControlException("Printer not responding", ErrorCode.Timeout, code);
                default:
                    throw new PosControlException("Unable to send data to the printer", ErrorCode.Failure, code);
            }
        }

        /// <summary>
        /// Claim-time status of a USB printer, asked through the port's own status call.
        /// </summary>
        private void CheckPrinterStatus(PrinterStation station)
        {
            try
            {
                int status = GetPrinterStatusUSB();
                if (status < 0)
                {
                    RaiseErrorMsg(status);
                }
                SetStatusProperties(StatusTokens(status));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Claim-time status: a printer that does not answer cannot be claimed.
        /// </summary>
        private void CheckPrinterStatusWhileClaim()
        {
            try
            {
                string status = CheckHealthStatus();
                if (status == "NOT_RESPOND")
                {
                    throw new PosControlException("Printer not responding", ErrorCode.Timeout);
                }
                SetStatusProperties(status);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SetStatusProperties(string status)
        {
            Properties.CoverOpen = status.Contains("COVER_OPEN");
            Properties.RecEmpty = status.Contains("PAPER_OUT");
        }

        /// <summary>
        /// Called when the device is enabled: the layout starts from the top of the label in the
        /// default font with empty buffers.
        /// </summary>
        private void PrinterInitialization()
        {
            try
            {
                formattedData = new StringBuilder();
                ResetToDefault();
                ResetPreviousValues();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The status poll of the timer that Claim starts. While the device is enabled it asks the
        /// printer for its status and raises a StatusUpdate event for each change: PowerState
        /// online or offline (no reply), cover open or closed, paper out or present. It runs on a
        /// pool thread, so a failure is logged, not thrown.
        /// </summary>
        private void ThreadFunction(object state)
        {
            try
            {
                if (!DeviceEnabled)
                {
                    return;
                }
                string status = CheckHealthStatus();
                bool offline = status == "NOT_RESPOND";
                if (offline != (Properties.PowerState == PowerState.Offline))
                {
                    Properties.PowerState = offline ? PowerState.Offline : PowerState.Online;
                    QueueEvent(new StatusUpdateEventArgs((int)Properties.PowerState));
                }
                if (offline)
                {
                    return;
                }
                bool coverOpen = status.Contains("COVER_OPEN");
                if (coverOpen != Properties.CoverOpen)
                {
                    Properties.CoverOpen = coverOpen;
                    QueueEvent(new StatusUpdateEventArgs(coverOpen ? StatusUpdateCoverOpen : StatusUpdateCoverOK));
                }
                bool paperOut = status.Contains("PAPER_OUT");
                if (paperOut != Properties.RecEmpty)
                {
                    Properties.RecEmpty = paperOut;
                    QueueEvent(new StatusUpdateEventArgs(paperOut ? StatusUpdateRecEmpty : StatusUpdateRecPaperOK));
                }
            }
            catch (Exception ex)
            {
                LogInfo("Status poll failed:", ex.Message);
            }
        }

        #endregion
    }
}
