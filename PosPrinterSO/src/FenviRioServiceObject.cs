/*
 * Implements a UnifiedPOS printer service object that turns application text into CPCL command
 * text for a label or receipt printer. Open loads configuration properties into fields and
 * publishes capabilities; Claim opens communication, checks printer status and starts a timer that
 * polls at the interval Open computed; CheckHealth and DirectIO need the device claimed and
 * enabled. Text is split into lines, escape sequences are scanned into a sequence and a number,
 * and are either validated or rendered. Rendered commands pile up in formattedData and go to
 * PrintData as one job once the next object would run past the printable area, after which the
 * position fields are reset.
 */
using System;
using System.Runtime;
using System.IO.Ports;
using System.Collections.Generic;
using System.Text;
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using Utility;
using System.Windows.Forms;
using CPCLBarcodeLib;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Data.SqlClient;

namespace PosPrinterSO
{
    public partial class FenviRio : PosPrinterBase
    {
        #region "Public methods"

        /// <summary>
        /// Sends the text of obj to the printer. The command value is not used, and data is only
        /// echoed back in the result and the event. obj must not be null, because obj.ToString() is
        /// called on it.
        /// </summary>
        public override DirectIOData DirectIO(int command, int data, object obj)
        {
            try
            {
                //Verify Printer is claimed and enabled
                if (!Claimed)
                {
                    // Claim and enable are checked before any data is read, so a disabled device
                    // never receives bytes.
                    throw new PosControlException("Printer not claimed", ErrorCode.NotClaimed);
                }
                //Printer is not enabled
                if (!DeviceEnabled)
                {
                    throw new PosControlException("Printer not enabled", ErrorCode.Disabled);
                }
                //Create return data
                DirectIOData returnData = new DirectIOData(data, obj);

                StringBuilder objData = new StringBuilder(obj.ToString());
                // Folds every line-break form into one separator. Real CR/LF pairs, lone CRs and
                // literal backslash-r all become a real newline. A real newline next to a literal
                // backslash-n is collapsed so the pair counts once. Every real newline then
                // becomes a literal backslash-n, and finally each backslash-n becomes char 1.
                objData = objData.Replace("\r\n", "\n");//Handling Line Terminator for Bitmap printing
                objData = objData.Replace("\r", "\n");
                objData = objData.Replace("\\r", "\n");
                // Example: "A\\n\nB" (a literal backslash-n followed by a real newline) becomes
                // "A\\nB" here, so it yields one separator and not an empty line between A and B.
                objData = objData.Replace("\\n\n", "\\n");
                objData = objData.Replace("\n\\n", "\\n");
                objData = objData.Replace("\n", "\\n");
                // Trace: "A\r\nB\\nC" becomes "A\nB\\nC", then "A\\nB\\nC", then A, char 1, B,
                // char 1, C. Both the real and the escaped break become the same separator.
                objData = objData.Replace("\\n", Convert.ToString((char)1));
                // PrintDirectIOData receives the text with char 1 between lines.
                PrintDirectIOData(objData.ToString());

                //Fire event
                if (this.DirectIOEvent != null)
                    this.DirectIOEvent(this, new DirectIOEventArgs(1,
                        data, string.Empty));

                // The result wraps the caller's original data and obj, not the normalized text
                // that was printed.
                return returnData;
            }
            catch (Exception ex)
            {
                // Every failure, including the claim and enable checks, leaves through this
                // rethrow.
                throw ex;
            }
        }

        /// <summary>
        /// Maps the status string from CheckHealthStatus onto a health text or an exception. An
        /// empty string means healthy. Otherwise the string holds colon-separated tokens, compared
        /// without regard to case.
        /// </summary>
        public override string CheckHealth(HealthCheckLevel level)
        {
            string finalResult = string.Empty;
            string internalResult = string.Empty;
            string[] extExternal = null;
            string interactiveResult = string.Empty;
            string[] extInteractive = null;
            string[] extChk = null;
            try
            {

                // The explicit checks that follow raise the specific NotClaimed and Disabled codes
                // when they are reached.
                VerifyState(Claimed, DeviceEnabled);
                //Verify Printer is claimed and enabled
                if (!Claimed)
                {
                    throw new PosControlException("Printer not claimed", ErrorCode.NotClaimed);
                }
                //Printer is not enabled
                if (!DeviceEnabled)
                {
                    throw new PosControlException("Printer not enabled", ErrorCode.Disabled);
                }

                // Matches on the enum member name in upper case. A level that matches no case
                // leaves MyHealthText at its previous value.
                switch (level.ToString().ToUpper())
                {
                    case "INTERNAL"://Health Controls

                        // Internal check: status is queried, and nothing is printed.
                        internalResult = CheckHealthStatus();

                        if (internalResult.Length == 0)
                        {

                            MyHealthText = "Success";
                        }
                        else
                        {
                            // Tokens are scanned in order, and the first known one throws.
                            // Example: "PAPER_OUT:COVER_OPEN" ends at PAPER_OUT with
                            // ErrorCode.Offline. A non-empty string holding only unknown tokens
                            // throws nothing and leaves MyHealthText unchanged.
                            extChk = internalResult.Split(":".ToCharArray());

                            for (int i = 0; i < extChk.Length; i++)
                            {
                                if (extChk[i].ToUpper() == "NOT_RESPOND")
                                {
                                    MyHealthText = "Timeout";
                                    throw new PosControlException("Not Responding", ErrorCode.Timeout);
                                }
                                else if (extChk[i].ToUpper() == "COVER_OPEN")
                                {
                                    MyHealthText = "Offline";
                                    throw new PosControlException("Printer Cover Open", ErrorCode.Offline);
                                }
                                else if (extChk[i].ToUpper() == "PAPER_OUT")
                                {
                                    MyHealthText = "Offline";
                                    throw new PosControlException("Paper Out", ErrorCode.Offline);
                                }
                            }
                        }
                        break;

                    // Only a non-responding printer aborts here. Cover-open and paper-out tokens
                    // are passed to the dialog inside the raw status string instead.
                    case "INTERACTIVE"://Offline Diagnostics
                        interactiveResult = CheckHealthStatus();
                        extInteractive = interactiveResult.Split(":".ToCharArray());
                        for (int i = 0; i < extInteractive.Length; i++)
                        {
                            if (extInteractive[i].ToUpper() == "NOT_RESPOND")
                            {
                                MyHealthText = "Timeout";
                                throw new PosControlException("Not Responding", ErrorCode.Timeout);
                            }
                        }

                        // ShowDialog is modal, so CheckHealth blocks until the operator closes the
                        // dialog, and only then reports Success.
                        objChkHealth = new ChkHealth();
                        objChkHealth.status = interactiveResult;
                        objChkHealth.ShowDialog();
                        MyHealthText = "Success";

                        break;

                    // External check: on a healthy status a fixed CPCL test pattern is printed. On
                    // a faulty status the same token mapping as the internal check applies.
                    case "EXTERNAL"://Live Device Querying
                        finalResult = CheckHealthStatus();
                        if (finalResult.Length == 0)
                        {
                            MyHealthText = "Success";
                            StringBuilder printBuffer = new StringBuilder();
                            // Each CPCL command is one line ending in CR/LF. The L lines below
                            // draw the straight segments of the test pattern, and PRINT closes the
                            // job.
                            printBuffer.Append("! 0 200 200 203 1\r\n");
                            printBuffer.Append("! U\r\n");
                            printBuffer.Append("PW 384\r\n");
                            printBuffer.Append("TONE 0\r\n");
                            printBuffer.Append("SPEED 3\r\n");
                            printBuffer.Append("ON-FEED IGNORE\r\n");
                            printBuffer.Append("NO-PACE\r\n");
                            printBuffer.Append("JOURNAL\r\n");
                            printBuffer.Append("L 102 91 155 91 8\r\n");
                            //Go to the right
                            printBuffer.Append("L 353 31 353 174 8\r\n");

                            //Go to the left
                            printBuffer.Append("L 35 31 35 174 8\r\n");

                            //Start square
                            printBuffer.Append("L 281 104 281 174 8\r\n");

                            printBuffer.Append("L 219 31 219 101 8\r\n");

                            printBuffer.Append("L 219 96 289 96 8\r\n");

                            printBuffer.Append("L 101 166 171 166 8\r\n");

                            printBuffer.Append("L 102 31 172 31 8\r\n");
                            printBuffer.Append("L 219 31 289 31 8\r\n");
                            printBuffer.Append("L 219 166 289 166 8\r\n");
                            printBuffer.Append("L 322 31 384 31 8\r\n");
                            printBuffer.Append("L 101 31 101 174 8\r\n");
                            printBuffer.Append("L 5 31 74 31 8\r\n");
                            // FORM is sent only in label (non-continuous) mode. This is the same
                            // rule the page flushes in PrintOnPageMode and PrintOnRotate follow.
                            if (isContinuous == false)
                            {
                                printBuffer.Append("FORM\r\n");
                            }
                            printBuffer.Append("PRINT\r\n");
                            PrintData(printBuffer.ToString());
                        }
                        else
                        {
                            // Same token handling as the internal check. Unknown tokens fall
                            // through without an error.
                            extExternal = finalResult.Split(":".ToCharArray());
                            for (int i = 0; i < extExternal.Length; i++)
                            {
                                if (extExternal[i].ToUpper() == "NOT_RESPOND")
                                {
                                    MyHealthText = "Timeout";
                                    throw new PosControlException("Not Responding", ErrorCode.Timeout);
                                }
                                else if (extExternal[i].ToUpper() == "COVER_OPEN")
                                {
                                    MyHealthText = "Offline";
                                    throw new PosControlException("Printer Cover Open", ErrorCode.Offline);
                                }
                                else if (extExternal[i].ToUpper() == "PAPER_OUT")
                                {
                                    MyHealthText = "Offline";
                                    throw new PosControlException("Paper Out", ErrorCode.Offline);
                                }

                            }
                        }
                        break;
                }

                // Holds "Success", or whatever value was left by an earlier call when nothing
                // matched. Open resets it to empty.
                return MyHealthText;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads settings and capabilities. Each configuration key is read only when present, so an
        /// absent key leaves the field at the value it already holds. A malformed number makes
        /// Convert throw, and the exception leaves Open.
        /// </summary>
        public override void Open()
        {
            try
            {
                base.Open();
                MyHealthText = string.Empty;

                // Statistics get fixed identifying strings, not values read from the device.
                SetStatisticValue("ManufacturerName", "Northwind Devices");
                SetStatisticValue("ManufactureDate", "2018-02-01");
                SetStatisticValue("ModelName", "PosPrinter CPCL SO");
                SetStatisticValue("MechanicalRevision", "1.14");
             
                if (GetConfigurationProperty("interface") != null)
                {
                    interfaceType = GetConfigurationProperty("interface");
                }
                // Set even when the interface key is absent, in which case the field's existing
                // value is reported.
                SetStatisticValue("Interface", interfaceType);

                if (GetConfigurationProperty("labellength") != null)
                {
                    labelLength = Convert.ToInt32(GetConfigurationProperty("labellength").ToString());
                    // labelLengthChk keeps the configured length. In continuous mode labelLength
                    // is later overwritten with 1000, while this copy stays as configured.
                    labelLengthChk = labelLength;
                }
                if (GetConfigurationProperty("pagewidth") != null)
                {
                    pageWidth = Convert.ToInt32(GetConfigurationProperty("pagewidth"));
                }

                if (GetConfigurationProperty("lHomeLeft") != null)
                {
                    // The left home position seeds the current x, the default x and the running x
                    // together.
                    xPos = Convert.ToInt32(GetConfigurationProperty("lHomeLeft"));
                    xPosDefault = Convert.ToInt32(GetConfigurationProperty("lHomeLeft"));
                    currentXPos = Convert.ToInt32(GetConfigurationProperty("lHomeLeft"));
                }

                if (GetConfigurationProperty("lHomeTop") != null)
                {
                    yPos = Convert.ToUInt16(GetConfigurationProperty("lHomeTop"));
                }
                // trackingmode must be configured, because ToUpper needs a non-null value. Any
                // value other than CONTINUOUS, in any case, selects label mode. CONTINUOUS leaves
                // isContinuous as it already is.
                trackingMode = GetConfigurationProperty("trackingmode");
                if (trackingMode.ToUpper() != "CONTINUOUS")
                {
                    isContinuous = false;
                }
                if (isContinuous == true)
                {
                    // In continuous mode printing starts at the very top.
                    yPos = 0;
                }
                if (GetConfigurationProperty("BaudRate") != null)
                {
                    baudRate = Convert.ToUInt32(GetConfigurationProperty("BaudRate"));
                }
                if (GetConfigurationProperty("DataBits") != null)
                {
                    dataBits = Convert.ToByte(GetConfigurationProperty("DataBits"));
                }
                if (GetConfigurationProperty("StopBits") != null)
                {
                    stopBits = Convert.ToByte(GetConfigurationProperty("StopBits"));
                }
                if (GetConfigurationProperty("Parity") != null)
                {
                    parity = Convert.ToByte(GetConfigurationProperty("Parity"));
                }
                if (GetConfigurationProperty("DPI") != null)
                {

                    dpi = GetConfigurationProperty("DPI").ToUpper();
                }
                // Unlike the other numeric keys, TimeOut must also be non-empty before it is
                // converted, so an empty string keeps the existing timeout.
                if (GetConfigurationProperty("TimeOut") != null && GetConfigurationProperty("TimeOut").Length > 0)
                {
                    timeout = Convert.ToUInt16(GetConfigurationProperty("TimeOut"));
                }
                if (GetConfigurationProperty("FlowControl") != null)
                {
                    flowControl = Convert.ToUInt32(GetConfigurationProperty("FlowControl"));
                }
                if (GetConfigurationProperty("DataBits") != null)
                {
                    dataBits = Convert.ToByte(GetConfigurationProperty("DataBits"));
                }
                if (GetConfigurationProperty("portNumber") != null)
                {
                    portno = Convert.ToInt32(GetConfigurationProperty("portNumber"));
                }
                if (GetConfigurationProperty("PortName") != null)
                {
                    portName = GetConfigurationProperty("PortName");
                }
                if (GetConfigurationProperty("printspeed") != null)
                {
                    speed = GetConfigurationProperty("printspeed");

                }
                if (GetConfigurationProperty("darkness") != null)
                {
                    darkness = GetConfigurationProperty("darkness");
                }
                if (GetConfigurationProperty("units") != null)
                {
                    units = GetConfigurationProperty("units");
                }
                if (GetConfigurationProperty("RecLinesToPaperCut") != null)
                {
                    recLinesToPaperCut =
                        Convert.ToByte(GetConfigurationProperty("RecLinesToPaperCut"));
                }
                if (GetConfigurationProperty("operationmode") != null)
                {
                    opearationMode = GetConfigurationProperty("operationmode").ToUpper();
                }
                if (GetConfigurationProperty("NotifyTearOff") != null)
                {
                    notifyTearOff = GetConfigurationProperty("NotifyTearOff").ToUpper();
                }
                if (GetConfigurationProperty("isCutterEquipped") != null)
                {
                    hasCutter = GetConfigurationProperty("isCutterEquipped").ToUpper();
                }

                if (GetConfigurationProperty("EnableAuditLog") != null)
                {
                    // The flag is upper-cased, so "on" enables logging too. A missing or empty
                    // value becomes OFF, and anything other than ON skips InitLogging.
                    LogSwitch = GetConfigurationProperty("EnableAuditLog").ToUpper();
                    if (LogSwitch.Length == 0)
                    {
                        LogSwitch = "OFF";
                    }
                }
                else
                {
                    LogSwitch = "OFF";
                }

                if (LogSwitch == "ON")
                {
                    InitLogging();
                }

                if (GetConfigurationProperty("pollingInterval") != null)
                {
                    // Configured in seconds and scaled to milliseconds for the timer period in
                    // Claim. Example: 5 becomes 5000. The scaling runs even when the key is
                    // absent, applying to whatever value the field already holds.
                    periodInterval = Convert.ToInt32(GetConfigurationProperty("pollingInterval").ToString());
                }
                periodInterval = periodInterval * 1000;

                hostName = System.Net.Dns.GetHostName();

                string[] UposFonts = null;
                // The typeface names returned here are published as FontTypefaceList further down.
                UposFonts = SetFontTypeface();

                SetRecLineCharsList();
                // The defaults are taken after all position keys are read. The x default is
                // re-synced from xPos here as well.
                xPosDefault = xPos;
                yPosDefault = yPos;
                if (!isContinuous)
                {
                    // Label mode keeps the top margin at 20 or more. Example: lHomeTop 8 sets both
                    // yPos and yPosDefault to 20.
                    if (yPos < 20)
                    {
                        yPosDefault = 20;
                        yPos = 20;
                    }
                }
                if (isContinuous)
                {
                    // Continuous media has no fixed label length, so a fixed 1000 is used as the
                    // page length. PageModeArea below uses it.
                    labelLength = 1000;
                }
                //Common properties
                this.Properties.CapRecPaperCut = false;

                // Any value other than exactly NO, after upper-casing, advertises a cutter.
                if (hasCutter != "NO")
                {
                    this.Properties.CapRecPaperCut = true;
                }
                // The page-mode area is the configured width by the label length, counted in dots
                // because MapMode is Dots.
                this.Properties.PageModeArea = new Point(pageWidth, labelLength);
                this.Properties.MapCharacterSet = true;
                this.Properties.AsyncMode = false;
                this.Properties.CapCoverSensor = true;
                this.Properties.CoverOpen = false;
                this.Properties.CapTransaction = true;
                this.Properties.FlagWhenIdle = false;
                this.Properties.RotateSpecial = Rotation.Normal;

                //Common thermal printer properties
                this.Properties.CapCompareFirmwareVersion = false;
                this.Properties.CapUpdateFirmware = false;
                this.Properties.CapPowerReporting = PowerReporting.Standard;
                this.PowerNotify = PowerNotification.Enabled;
                this.Properties.CapStatisticsReporting = true;
                this.Properties.CapUpdateStatistics = false;

                this.Properties.ServiceObjectDescription = "Northwind CPCL Service Object";
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The reported version comes from the assembly file on disk, found through its
                // Location.
                this.Properties.ServiceObjectVersion = Version.Parse(System.Reflection.AssemblyName.GetAssemblyName(assembly.Location).Version.ToString());

                this.Properties.ErrorLevel = PrinterErrorLevel.None;
                this.Properties.ErrorStation = PrinterStation.None;
                this.Properties.ErrorString = string.Empty;
                this.Properties.PageModePrintArea = new Rectangle(0, 0, 0, 0);
                this.Properties.PageModePrintDirection = PageModePrintDirection.LeftToRight;
                this.Properties.PageModeDescriptor = PageModeDescriptors.None;

                this.Properties.MapMode = MapMode.Dots;
                this.Properties.PageModeStation = PrinterStation.Receipt;
                this.Properties.RecLetterQuality = false;
                this.Properties.RecEmpty = false;
                this.Properties.CapRecMarkFeed = PrinterMarkFeeds.ToNextTopOfForm;
                this.Properties.CapRecPageMode = true;
                this.Properties.CapRecEmptySensor = true;
                this.Properties.CapRecPresent = true;
                this.Properties.CapRecRight90 = true;
                this.Properties.CapRecLeft90 = true;
                this.Properties.CapRecRotate180 = true;
                this.Properties.CapRecDHigh = true;
                this.Properties.CapRecDWide = true;
                this.Properties.CapRecDWideDHigh = true;
                this.Properties.CapRecBarCode = true;
                this.Properties.CapRecBitmap = true;
                this.Properties.CapRecBold = true;
                this.Properties.CapRecStamp = false;
                this.Properties.CapRecItalic = false;
                this.Properties.CapRecUnderline = false;
                this.Properties.CapRecRuledLine = LineDirection.None; // Not Available
                this.Properties.CapRecNearEndSensor = false;
                this.Properties.CapRec2Color = false;
                this.Properties.CapConcurrentPageMode = false;

                this.Properties.CapMapCharacterSet = false;
                this.Properties.JrnLetterQuality = false;
                this.Properties.JrnEmpty = false;
                this.Properties.CapJrnEmptySensor = true;
                this.Properties.CapJrnPresent = true;
                this.Properties.CapJrnDHigh = true;
                this.Properties.CapJrnDWide = true;
                this.Properties.CapJrnDWideDHigh = true;
                this.Properties.CapJrnBold = true;
                this.Properties.CapJrnItalic = false;
                this.Properties.CapJrnUnderline = false;
                this.Properties.CapJrnNearEndSensor = false;
                this.Properties.CapJrn2Color = false;
                // Barcodes can be rotated Normal or Left90, and bitmaps only Normal.
                this.Properties.RecBarCodeRotationList = new Rotation[] { Rotation.Normal, Rotation.Left90 };
                this.Properties.RecBitmapRotationList = new Rotation[] { Rotation.Normal };
                this.Properties.FontTypefaceList = UposFonts;
                this.Properties.CapRecColor = PrinterColors.Primary;
                this.Properties.CapJrnColor = PrinterColors.Primary;

                //to update global variables



                if (hsFont.Count > 0)
                {
                    // The first entry in hsFont becomes both the current and the default font, so
                    // every font field starts out consistent. The cast requires entries to be
                    // FontTypeFace. If hsFont is empty, the font fields keep their earlier values.
                    FontTypeFace currFont = (FontTypeFace)hsFont[0];
                    fontNumber = currFont.fontNumber;
                    fontSize = currFont.fontSize;
                    fontHeight = currFont.fontHeight;
                    fontWidth = currFont.fontWidth;
                    lineHeight = currFont.lineHeight;
                    charGapWidth = currFont.charGapWidth;
                    charTotalWidth = currFont.totalCharWidth;
                    defaultfontNumber = currFont.fontNumber;
                    defaultFontHeight = currFont.fontHeight;
                    curFontHeight = currFont.fontHeight;
                    curLineHeight = currFont.lineHeight;
                    currentFontIndex = 0;
                }
                // Runs last, so the log shows the final margins, including the 20-dot top minimum.
                LogPrinterConfigurationSettings();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Claim connects to the printer and checks its status before the base claim. A failure at
        /// either step therefore leaves the device unclaimed.
        /// </summary>
        public override void Claim(int timeout)
        {
            try
            {
                //If printer already claimed throw error
                if (Claimed)
                {
                    throw new PosControlException("Printer is already claimed",
                        ErrorCode.Claimed);
                }
                // Only an exact lowercase "virtual" skips opening the connection.
                if (GetConfigurationProperty("devicetype") != "virtual")
                {
                    EstablishCommunication();
                }
                // A non-null objUsbPortComm takes the receipt-station status check; every other
                // case uses the claim-time check.
                if (objUsbPortComm != null)
                {
                    CheckPrinterStatus(PrinterStation.Receipt);
                }
                else
                {
                    CheckPrinterStatusWhileClaim();
                }
                //Call base class

                base.Claim(timeout);

                //Note: No DirectIOEvent fired event since Switching Services use this to write data. This keeps 
                //the event from firing when the start() method is called.

                // Start timer thread to check printer's status with specified interval
                if (objTimer != null)
                {
                    // Any earlier timer is disposed before a new one is made, so re-claiming does
                    // not leave two pollers running.
                    objTimerCallback = null;
                    objTimer.Dispose();
                }
                objTimerCallback = new TimerCallback(ThreadFunction);
                // System.Threading.Timer runs ThreadFunction on thread-pool threads, first after
                // dueTimeInterval and then every periodInterval milliseconds, alongside the
                // caller's own calls.
                objTimer = new System.Threading.Timer(objTimerCallback, null, dueTimeInterval, periodInterval);

                // Power state is reported Online only after the claim and the timer are in place.
                this.Properties.PowerState = Microsoft.PointOfService.PowerState.Online;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Both paths return false, and the catch also shows a modal message box.
        /// </summary>
        private bool ConnectRemoteServer()
        {
            try
            {
                return false;
            }
            catch
            {
                MessageBox.Show("Unable to locate Remote Server. Please Ensure Print Manager is Running" +
                    " in the Remote System." +
                    " Close the Connection and Try Again", "FendaVel",
             MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Writes the Enabled flag as 1 or 0 under the logging registry key in HKLM, using the
        /// Wow6432Node path on 64-bit Windows.
        /// </summary>
        private void SetLogging()
        {
            if (Utility.Utility.Is64BitOperatingSystem())
            {
                pathLogging = "SOFTWARE\\Wow6432Node\\" + "POSfor.Net" + "\\Logging";
            }
            else
            {
                pathLogging = "SOFTWARE\\" + "POSfor.Net" + "\\Logging";
            }
            // The key is opened for writing, so the process needs write access to HKLM. The key
            // must already exist, because OpenSubKey returns null for a missing one.
            RegistryKey loggingKey = Registry.LocalMachine.OpenSubKey(pathLogging, true);
            try
            {
                if (LogSwitch == "ON")
                {
                    loggingKey.SetValue("Enabled", Convert.ToInt32(true));
                }
                else
                {
                    loggingKey.SetValue("Enabled", Convert.ToInt32(false));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The key is closed in finally, so it is released even when SetValue throws.
                if (loggingKey != null)
                {
                    loggingKey.Close();
                    loggingKey = null;
                }
            }


        }

        /// <summary>
        /// Scans one segment that followed an escape prefix. Digits before the first uppercase
        /// letter collect into a number; lowercase and other characters collect into the sequence.
        /// The uppercase letter ends the sequence. Callers pass only non-empty strings, since
        /// Char.IsUpper(data, 0) throws on an empty one.
        /// </summary>
        private void UPOSParserWithNormal(string data, string option)
        {
            try
            {
                string escSeq = string.Empty;
                string strChar = string.Empty;
                string strValueN = string.Empty;
                bool flagCommand = true;
                int lowCaseCharCnt = 0;
                int index = 0;
                while (!Char.IsUpper(data, index))
                {
                    strChar = data.Substring(index, 1);
                    if (Char.IsLower(strChar, 0))
                    {
                        flagCommand = false;
                        lowCaseCharCnt += 1;
                        // A third lowercase letter marks the segment invalid. CheckEscapeCommand
                        // with flag true then throws.
                        if (lowCaseCharCnt > 2)
                        {
                            flagCommand = true;
                            CheckEscapeCommand(data, index, escSeq, valueN, flagCommand);
                            return;
                        }
                        else
                        {
                            escSeq += strChar;
                        }
                    }
                    else if (Char.IsNumber(strChar, 0))
                    {
                        strValueN += strChar;
                    }
                    else
                    {
                        escSeq += strChar;
                    }
                    index += 1;
                    // Text with no uppercase letter is not a command. FormatData prints it back as
                    // literal text, prefix included.
                    if (index == data.Length)
                    {
                        flagCommand = true;
                        FormatData(data, index, flagCommand, escSeq, option);
                        return;
                    }
                }
                flagCommand = false;
                strChar = data.Substring(index, 1);
                escSeq += strChar;
                // valueN and flagChk are fields, so the parsed number and the has-number flag stay
                // set after this call. A sequence without digits gets 0 with flagChk false.
                valueN = 0;
                flagChk = false;
                if (strValueN.Length > 0)
                {
                    flagChk = true;
                    valueN = Convert.ToInt32(strValueN);
                }
                // Example: "4lFHello" gives number 4, sequence "lF", terminator index 2, and
                // "Hello" is passed on as the text after the command.
                FormatData(data, index, flagCommand, escSeq, option);

            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// With flag false, the text after the terminating letter goes to CPCLFormatterNormal along
        /// with the sequence and option. With flag true, the segment is re-prefixed with "ESC|" and
        /// rendered as plain text in the current font, scale and bold settings.
        /// </summary>
        private void FormatData(string data, int index, bool flag, string escSeq, string option)
        {
            try
            {
                if (!flag)
                {
                    CPCLFormatterNormal(data.Substring(index + 1), escSeq, option);
                }
                else
                {
                    FormDataNew("ESC|" + data, curHorzScale, curHeightRatio, curLineHeight, fontNumber, fontSize,
                                    charTotalWidth, isBold, underLineThickness);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Writes one log entry listing the build version and the main layout settings.
        /// trackingMode and opearationMode must be non-null, because ToString is called on them.
        /// </summary>
        private void LogPrinterConfigurationSettings()
        {
            try
            {
                StringBuilder GetConfigValue = new StringBuilder();
                String productAttributeFromTheType = ((AssemblyProductAttribute)this.GetType().
                        Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0]).
                        Product;
                Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                
                String appVersionString = appVersion.Major.ToString() + "." + appVersion.Minor.ToString() + "." + appVersion.Build.ToString() + "." + appVersion.Revision.ToString();
                GetConfigValue.Append("====================\r\n");
                GetConfigValue.Append("CPCL Service Object Bulid Version " + appVersionString + "\r\n");
                GetConfigValue.Append("====================\r\n");
                GetConfigValue.Append("Printer configuration values:\r\n");
                GetConfigValue.Append("====================\r\n");
                GetConfigValue.Append("Label Width:").Append(pageWidth.ToString()).Append("\r\n");
                GetConfigValue.Append("Label Height:").Append(labelLength.ToString()).Append("\r\n");
                GetConfigValue.Append("Label Left Margin:").Append(xPosDefault.ToString()).Append("\r\n");
                GetConfigValue.Append("Label Top Margin:").Append(yPosDefault.ToString()).Append("\r\n");
                GetConfigValue.Append("Tracking Mode:").Append(trackingMode.ToString()).Append("\r\n");
                GetConfigValue.Append("Operation Mode:").Append(opearationMode.ToString()).Append("\r\n");
                GetConfigValue.Append("Has Tear Off Notify capability:").Append(notifyTearOff);

                Log(GetConfigValue.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same scan as UPOSParserWithNormal, but every outcome is handed to
        /// CheckEscapeCommand. So text with no uppercase letter, such as "12", throws Invalid
        /// Escape Sequence here, while the rendering parser prints it as text.
        /// </summary>
        private void UPOSParserValidate(string data)
        {
            try
            {
                string escSeq = string.Empty;
                string strChar = string.Empty;
                string strValueN = string.Empty;
                int index = 0;
                bool flagCommand = true;
                int lowCaseCharCnt = 0;
                while (!Char.IsUpper(data, index))
                {
                    strChar = data.Substring(index, 1);
                    //Checks next character is lower
                    if (Char.IsLower(strChar, 0))
                    {
                        flagCommand = false;
                        lowCaseCharCnt += 1;
                        if (lowCaseCharCnt > 2)
                        {
                            flagCommand = true;
                            CheckEscapeCommand(data, index, escSeq, valueN, flagCommand);
                            return;
                        }
                        else
                        {
                            escSeq += strChar;
                        }
                    }
                    else if (Char.IsNumber(strChar, 0))
                    {
                        strValueN += strChar;
                    }
                    else
                    {
                        escSeq += strChar;
                    }
                    index += 1;
                    if (index == data.Length)
                    {
                        flagCommand = true;
                        CheckEscapeCommand(data, index, escSeq, valueN, flagCommand);
                        return;
                    }
                }
                flagCommand = false;
                strChar = data.Substring(index, 1);
                escSeq += strChar;
                valueN = 0;
                flagChk = false;
                if (strValueN.Length > 0)
                {
                    flagChk = true;
                    valueN = Convert.ToInt32(strValueN);
                }
                CheckEscapeCommand(data, index, escSeq, valueN, flagCommand);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// With flag true, this always throws. With flag false, the sequence and number first go
        /// through CheckValidateDataException, and then inline barcode and embedded-data lengths
        /// are checked against the text that follows.
        /// </summary>
        private void CheckEscapeCommand(string data, int index, string escSeq, int valueN, bool flag)
        {
            try
            {
                string strData = string.Empty;
                if (!flag)
                {
                    CheckValidateDataException(escSeq, valueN);
                    if (escSeq == "R" || escSeq == "*R")
                    {
                        // The barcode data must have at least valueN characters after the
                        // terminator. Example: "5R12345" (index 1) leaves 7-2=5, so "12345" is
                        // validated; "5R123" leaves 3 and throws.
                        if ((data.Length - (index + 1)) < valueN)
                        {
                            throw new
                            PosControlException("Invalid inline barcode escape sequence",
                            ErrorCode.Failure);
                        }
                        strData = data.Substring(index + 1, valueN);
                        InlineBarcodePrintValidate(strData, valueN);
                    }
                    if (escSeq == "E")
                    {
                        // Embedded data is only length-checked here. The remaining text must be at
                        // least valueN characters long.
                        strData = data.Substring(index + 1);
                        if (strData.Length < valueN)
                        {
                            throw new
                            PosControlException("Invalid embedded escape sequence",
                            ErrorCode.Failure);
                        }
                    }
                }
                else
                {
                    throw new
                    PosControlException("Invalid Escape Sequence", ErrorCode.Failure);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Prints text line by line, tracking y in label mode. Trailing newLine characters and one
        /// final literal backslash-n are removed first, so the text does not end in an empty extra
        /// line.
        /// </summary>
        private void PrintWithNonContinuousMode(string data, string option)
        {
            try
            {
                StringBuilder pageForm = new StringBuilder();
                data = data.TrimEnd(newLine);

                if (data.EndsWith("\\n"))
                {
                    data = data.Remove(data.LastIndexOf(@"\n"), 2);
                }

                // Same line-break folding as DirectIO, ending in char 1 separators.
                data = data.Replace("\r\n", "\n");//Handling Line Terminator for Bitmap printing
                data = data.Replace("\r", "\n");
                data = data.Replace("\\r", "\n");
                data = data.Replace("\\n\n", "\\n");
                data = data.Replace("\n\\n", "\\n");
                data = data.Replace("\n", "\\n");


                string[] lines = data.Replace("\\n", Convert.ToString((char)1)).Split((char)1);

                if (lines.Length > 0)
                {
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // Every line starts at the left margin with the default line height.
                        currentXPos = xPosDefault;
                        curLineHeight = lineHeight;
                        // Both prefix forms become char 27 and the line is split on it. Example:
                        // "AB ESC|bCxy" splits into "AB " and "bCxy", so the parser sees the
                        // command without its prefix.
                        string[] escData = lines[i].Replace("ESC|", Convert.ToString((char)27)).Replace(EscSymbol, Convert.ToString((char)27)).Split((char)27);

                        // A line made only of a prefix is printed as literal text and not parsed.
                        if (lines[i] == "ESC|")
                        {
                            FormDataNew("ESC|", curHorzScale, curHeightRatio,
                        curLineHeight, fontNumber, fontSize, charTotalWidth,
                        isBold, underLineThickness);
                        }
                        else if (lines[i] == EscSymbol)
                        {
                            FormDataNew(EscSymbol, curHorzScale, curHeightRatio,
                        curLineHeight, fontNumber, fontSize, charTotalWidth,
                        isBold, underLineThickness);
                        }
                        else
                        {
                            for (int k = 0; k < escData.Length; k++)
                            {
                                // Only the part before the first escape is plain text. An empty
                                // first part is skipped, and each later part starts with a
                                // command.
                                if (escData[0].ToString().Length > 0 && k == 0)
                                {
                                    FormJustificationString(escData[0].ToString(), "0", "0");
                                }
                                else if (escData[k].ToString().Length > 0)
                                {
                                    UPOSParserWithNormal(escData[k].ToString(), option);

                                }
                            }

                        }
                        // DoJustify lays out the line before y moves on.
                        DoJustify("LINE");

                        if (rotationMode.ToUpper() != "Rotate180".ToUpper())
                        {
                            // Advances by line height times height ratio. Example: 24 times 2
                            // moves y by 48. Under Rotate180 y is not advanced here.
                            yPos = yPos + (curLineHeight * curHeightRatio);
                            yPOSIncreased = true;
                        }

                        curLineHeight = lineHeight;
                        // The height ratio returns to curVertScale after each line, so a height
                        // change from an escape applies to the line it appears in.
                        curHeightRatio = curVertScale;
                    }

                }
                pageForm.Append(formattedData.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Flushes the buffered page before an object of objectHeight would run past the page-mode
        /// area. Rotation names are compared without regard to case here.
        /// </summary>
        private void PrintOnPageMode(int objectHeight)
        {
            try
            {
                StringBuilder pageForm = new StringBuilder();
                int distance = 0;
                if ("Rotate180".ToUpper() != rotationMode.ToUpper())
                {
                    // Normal direction: the object fits while y stays at or above the last start
                    // row. Example: pgHeight 400, pgYPos 0, height 50, label gap 16 give 334, so a
                    // y of 340 triggers a flush.
                    distance = pgHeight + pgYPos - objectHeight;
                    if (!isContinuous)
                    {
                        distance = distance - nonContMediaGap;
                    }
                    if (distance < yPos)
                    {
                        pageForm = PageModeFormHeaderCommand();
                        pageForm.Append(formattedData.ToString());
                        pageForm.Append(GetMag(currFontFace, 1, 1));
                        // The job is assembled as header, buffered commands, magnification reset
                        // to 1x1, an optional BEEP when TEAR OFF mode has tear-off notify set to
                        // YES, FORM in label mode only, and PRINT.
                        if (opearationMode == "TEAR OFF" && notifyTearOff == "YES")
                        {
                            pageForm.Append("BEEP 16\r\n");
                        }
                        if (!isContinuous)
                        {
                            pageForm.Append("FORM\r\n");
                        }
                        pageForm.Append("PRINT\r\n");
                        // An empty buffer sends nothing, but position and state are still reset.
                        if (formattedData.Length > 0)
                        {
                            PrintData(pageForm.ToString());
                        }
                        formattedData = new StringBuilder();
                        if (rotationMode.ToUpper() == "Rotate180".ToUpper())
                        {
                            yPos = pgHeight;
                        }
                        else
                        {
                            yPos = pgYPos;
                        }
                        ResetPreviousValues();
                    }
                }
                else
                {
                    // Rotate180 prints upward, so the test is reversed. Example: pgYPos 0 and
                    // height 50 flush when y is below 50, and y restarts at pgYPos plus pgHeight.
                    distance = pgYPos + objectHeight;
                    if (distance > yPos)
                    {
                        pageForm = PageModeFormHeaderCommand();
                        pageForm.Append(formattedData.ToString());
                        pageForm.Append(GetMag(currFontFace, 1, 1));
                        if (opearationMode == "TEAR OFF" && notifyTearOff == "YES")
                        {
                            pageForm.Append("BEEP 16\r\n");
                        }
                        if (!isContinuous)
                        {
                            pageForm.Append("FORM\r\n");
                        }
                        pageForm.Append("PRINT\r\n");
                        if (formattedData.Length > 0)
                        {
                            PrintData(pageForm.ToString());
                        }
                        formattedData = new StringBuilder();
                        if (rotationMode.ToUpper() == "Rotate180".ToUpper())
                        {
                            yPos = pgHeight + pgYPos;
                        }
                        else
                        {
                            yPos = yPosDefault;
                        }
                        ResetPreviousValues();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rotated text advances along x. LINE mode measures against the page width and left margin
        /// with the normal header; any other mode uses the page-mode area and its header. Rotation
        /// names must match exactly, and any other rotation does nothing.
        /// </summary>
        private void PrintOnRotate(string mode, int objectHeight)
        {
            try
            {
                StringBuilder pageForm = new StringBuilder();
                int distance = 0;
                //Default Mode Print position starts at 0,0
                if (rotationMode == "Left90")
                {
                    if (mode == "LINE")
                    {
                        // Left90 advances left to right. Example: width 384, height 30, margin 10
                        // give 344, so an x of 350 triggers a flush and x returns to the margin.
                        distance = pageWidth - objectHeight - xPosDefault;
                        pageForm = FormHeaderCommand(); // For Normal mode bmp printing
                    }
                    else
                    {
                        distance = pgXPos + pgWidth + pgHorPos - objectHeight;
                        pageForm = PageModeFormHeaderCommand();
                    }
                    if (distance < currentXPos)
                    {
                        pageForm.Append(formattedData.ToString());
                        pageForm.Append(GetMag(currFontFace, 1, 1));
                        if (opearationMode == "TEAR OFF" && notifyTearOff == "YES")
                        {
                            pageForm.Append("BEEP 16\r\n");
                        }
                        if (!isContinuous)
                        {
                            pageForm.Append("FORM\r\n");
                        }
                        pageForm.Append("PRINT\r\n");
                        // Unlike PrintOnPageMode, the job is sent even when the buffer is empty.
                        PrintData(pageForm.ToString());
                        formattedData = new StringBuilder();
                        //Reset to default position for next string
                        if (mode == "LINE")
                        {
                            xPos = xPosDefault;
                        }
                        else
                        {
                            xPos = pgXPos;
                        }
                        currentXPos = xPos;
                        ResetPreviousValues();
                    }
                }
                else if (rotationMode == "Right90")
                {
                    if (mode == "LINE")
                    {
                        // Right90 advances right to left. Example: height 30 and margin 10 give
                        // 40, so an x of 35 triggers a flush and x restarts at 384-10=374.
                        distance = objectHeight + xPosDefault;
                        pageForm = FormHeaderCommand();
                    }
                    else
                    {
                        distance = pgXPos + objectHeight;
                        pageForm = PageModeFormHeaderCommand();
                    }
                    if (distance > currentXPos)
                    {
                        pageForm.Append(formattedData.ToString());
                        pageForm.Append(GetMag(currFontFace, 1, 1));
                        if (opearationMode == "TEAR OFF" && notifyTearOff == "YES")
                        {
                            pageForm.Append("BEEP 16\r\n");
                        }
                        if (!isContinuous)
                        {
                            pageForm.Append("FORM\r\n");
                        }
                        pageForm.Append("PRINT\r\n");
                        PrintData(pageForm.ToString());
                        formattedData = new StringBuilder();
                        //Reset to default position for next string
                        if (mode == "LINE")
                        {
                            xPos = pageWidth - xPosDefault;
                        }
                        else
                        {
                            xPos = pgWidth - pgXPos;
                        }
                        // currentXPos follows the reset, so the next object is measured from the
                        // new starting edge.
                        currentXPos = xPos;
                        ResetPreviousValues();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }

}
