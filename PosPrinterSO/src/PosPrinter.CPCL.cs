/*
 * Implements part of a POS for .NET printer service object that turns UPOS print requests into
 * CPCL printer command text, alongside the property overrides the device exposes. Font metrics
 * come from a Font.xml file that is generated when missing, loaded into the shared hsFont table,
 * and then used to derive characters per line and receipt line properties. Page mode print jobs
 * are converted operation by operation into command text, wrapped in a header and a trailing
 * PRINT, and inline escape sequences in text are split out and validated. Logging paths and the
 * control assembly folder are read from the local machine registry, with separate key paths on
 * 64-bit systems.
 */
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Data;
using Utility;
using Usb = UsbPortCommunication;
using Bluetooth = BluetoothCommunication;
using Serial = SerialPortCommunication;
using Ethernet = TCPLibraryCommunication;
using Ethernetlib = TCPLibraryCommunication;
using File = FilePortCommunication;
using Parallel = ParallelPortCommunication;
using System.Data.SqlTypes;
using System.Text;
using Microsoft.Win32;
using Fonts = System.Drawing.Text;
using Pos.PosPrint;

namespace PosPrinterSO
{   
    /// <summary>
    /// Structure declared for Linecode Barcode
    /// </summary>
    public struct BarcodeInfo
    {
        public string symbology;
        public string barcodeData;
        public string alignment;
        public string textPosition;
        public string width;
        public string height;
    }

    public partial class FenviRio : PosPrinterBase
    {
        #region private methods

        /// <summary>
        /// Writes a default font description file to filePath, replacing any file already there,
        /// since FileMode.Create truncates. The file holds one DataSet named FontTypeFace with two
        /// tables, CPCL with three font rows and ZPL with four, each row carrying eight columns
        /// stored as strings. SetFontTypeface reads this file back and uses only the CPCL table, so
        /// column names must stay in step with the names it reads.
        /// </summary>
        private void CreateFontXMLFile(string filePath)
        {
            // These constants double as column names when writing and as the keys SetFontTypeface
            // uses when reading; renaming one here without changing the reader makes its row
            // lookups fail.
            const string fFontIndex = "Font_Index";
            const string fFontFace = "Font_Face";
            const string fFontSize = "Font_Size";
            const string fFontHeight = "Font_Height";
            const string fFontWidth = "Font_Width";
            const string fCharGapWidth = "Char_Gap_Width";
            const string fLineHeight = "Line_Height";
            const string fTotalCharWidth = "Total_Char_Width";
            try
            {
                DataSet DSFontTypeFace = new DataSet("FontTypeFace");

                DataTable dtCPCL = new DataTable("CPCL");
                DataColumn Col1 = new DataColumn(fFontIndex, typeof(string));
                DataColumn Col2 = new DataColumn(fFontFace, typeof(string));
                DataColumn Col3 = new DataColumn(fFontSize, typeof(string));
                DataColumn Col4 = new DataColumn(fFontHeight, typeof(string));
                DataColumn Col5 = new DataColumn(fFontWidth, typeof(string));
                DataColumn Col6 = new DataColumn(fCharGapWidth, typeof(string));
                DataColumn Col7 = new DataColumn(fLineHeight, typeof(string));
                DataColumn Col8 = new DataColumn(fTotalCharWidth, typeof(string));
                dtCPCL.Columns.Add(Col1);
                dtCPCL.Columns.Add(Col2);
                dtCPCL.Columns.Add(Col3);
                dtCPCL.Columns.Add(Col4);
                dtCPCL.Columns.Add(Col5);
                dtCPCL.Columns.Add(Col6);
                dtCPCL.Columns.Add(Col7);
                dtCPCL.Columns.Add(Col8);
                #region CPCL FONT
                // Font_Index is the key under which SetFontTypeface stores each row in hsFont, so
                // the indexes in a table must be distinct numbers; a repeat would make
                // Hashtable.Add throw when the file is loaded.
                DataRow newRow1 = dtCPCL.NewRow();
                newRow1[fFontIndex] = "0";
                newRow1[fFontFace] = "7";
                newRow1[fFontSize] = "0";
                newRow1[fFontHeight] = "24";
                newRow1[fFontWidth] = "12";
                newRow1[fCharGapWidth] = "0";
                // In the CPCL rows the line height equals the font height and the total character
                // width equals the font width, because the gap column is zero; SetRecLineCharsList
                // divides by the total width.
                newRow1[fLineHeight] = "24";
                newRow1[fTotalCharWidth] = "12";
                dtCPCL.Rows.Add(newRow1);

                DataRow newRow2 = dtCPCL.NewRow();
                newRow2[fFontIndex] = "1";
                newRow2[fFontFace] = "0";
                newRow2[fFontSize] = "3";
                newRow2[fFontHeight] = "24";
                newRow2[fFontWidth] = "16";
                newRow2[fCharGapWidth] = "0";
                newRow2[fLineHeight] = "24";
                newRow2[fTotalCharWidth] = "16";
                dtCPCL.Rows.Add(newRow2);

                DataRow newRow3 = dtCPCL.NewRow();
                newRow3[fFontIndex] = "2";
                newRow3[fFontFace] = "Mono1";
                newRow3[fFontSize] = "1";
                newRow3[fFontHeight] = "21";
                newRow3[fFontWidth] = "14";
                newRow3[fCharGapWidth] = "0";
                newRow3[fLineHeight] = "21";
                newRow3[fTotalCharWidth] = "14";
                dtCPCL.Rows.Add(newRow3);
                #endregion
                DSFontTypeFace.Tables.Add(dtCPCL);

                DataTable dtZPL = new DataTable("ZPL");
                DataColumn ZPCol1 = new DataColumn(fFontIndex, typeof(string));
                DataColumn ZPCol2 = new DataColumn(fFontFace, typeof(string));
                DataColumn ZPCol3 = new DataColumn(fFontSize, typeof(string));
                DataColumn ZPCol4 = new DataColumn(fFontHeight, typeof(string));
                DataColumn ZPCol5 = new DataColumn(fFontWidth, typeof(string));
                DataColumn ZPCol6 = new DataColumn(fCharGapWidth, typeof(string));
                DataColumn ZPCol7 = new DataColumn(fLineHeight, typeof(string));
                DataColumn ZPCol8 = new DataColumn(fTotalCharWidth, typeof(string));
                dtZPL.Columns.Add(ZPCol1);
                dtZPL.Columns.Add(ZPCol2);
                dtZPL.Columns.Add(ZPCol3);
                dtZPL.Columns.Add(ZPCol4);
                dtZPL.Columns.Add(ZPCol5);
                dtZPL.Columns.Add(ZPCol6);
                dtZPL.Columns.Add(ZPCol7);
                dtZPL.Columns.Add(ZPCol8);

                #region ZPL FONT

                DataRow newRow4 = dtZPL.NewRow();
                // In the ZPL rows the total width is font width plus gap, for example 10 + 2 = 12
                // for index 0 and 13 + 3 = 16 for index 1.
                newRow4[fFontIndex] = "0";
                newRow4[fFontFace] = "D";
                newRow4[fFontSize] = "18";
                newRow4[fFontHeight] = "18";
                newRow4[fFontWidth] = "10";
                newRow4[fCharGapWidth] = "2";
                newRow4[fLineHeight] = "24";
                newRow4[fTotalCharWidth] = "12";
                dtZPL.Rows.Add(newRow4);

                DataRow newRow5 = dtZPL.NewRow();
                newRow5[fFontIndex] = "1";
                newRow5[fFontFace] = "F";
                newRow5[fFontSize] = "26";
                newRow5[fFontHeight] = "26";
                newRow5[fFontWidth] = "13";
                newRow5[fCharGapWidth] = "3";
                newRow5[fLineHeight] = "30";
                newRow5[fTotalCharWidth] = "16";
                dtZPL.Rows.Add(newRow5);

                DataRow newRow6 = dtZPL.NewRow();
                newRow6[fFontIndex] = "2";
                newRow6[fFontFace] = "A";
                newRow6[fFontSize] = "9";
                newRow6[fFontHeight] = "9";
                newRow6[fFontWidth] = "5";
                newRow6[fCharGapWidth] = "1";
                newRow6[fLineHeight] = "12";
                newRow6[fTotalCharWidth] = "6";
                dtZPL.Rows.Add(newRow6);

                DataRow newRow7 = dtZPL.NewRow();
                newRow7[fFontIndex] = "3";
                newRow7[fFontFace] = "Mono1";
                newRow7[fFontSize] = "23";
                newRow7[fFontHeight] = "28";
                newRow7[fFontWidth] = "28";
                newRow7[fCharGapWidth] = "0";
                newRow7[fLineHeight] = "30";
                newRow7[fTotalCharWidth] = "17";
                dtZPL.Rows.Add(newRow7);
                #endregion
                DSFontTypeFace.Tables.Add(dtZPL);
                // GetXml returns the data without an XML declaration, so one is prepended before
                // the text is encoded as UTF-8 and written out.
                string xmlString = DSFontTypeFace.GetXml();
                DSFontTypeFace.AcceptChanges();
                xmlString = "<?xml version=\"1.0\"?>" + xmlString;
                byte[] fontContent = Encoding.UTF8.GetBytes((xmlString).ToString());
                FileStream fs = new FileStream(filePath, FileMode.Create);
                fs.Write(fontContent, 0, fontContent.Length);
                fs.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Validates escape sequences embedded in text sent for printing. Both the literal "ESC|"
        /// form and the EscSymbol form are first turned into the ASCII escape character, then the
        /// text is split on that character. For example "abcESC|bCHello" becomes "abc" and
        /// "bCHello", and only the second piece is logged and passed to UPOSParserValidate.
        /// Exceptions from the validator propagate to the caller.
        /// </summary>
        private void CheckEscapeSequence(PrinterStation station, string data)
        {
            try
            {
                string strStation = string.Empty;
                string[] strPrint;
                strPrint = data.Replace("ESC|", Convert.ToChar(27).ToString()).Replace(EscSymbol, Convert.ToChar(27).ToString()).Split(new char[] { '\x1b' });

                int n = strPrint.Length;

                if (n == 0)
                {
                    char cChar;
                    string strASCIIValue = string.Empty;
                    string strIsControlValue = string.Empty;
                    for (int i = 0; i < data.Length; i++)
                    {
                        if (Char.IsLetterOrDigit(data, i))
                        {
                            strIsControlValue += data.Substring(i, 1);
                        }
                        else if (char.IsControl(data, i))
                        {
                            cChar = Convert.ToChar(data.Substring(i, 1));
                            strASCIIValue = cChar.ToString();
                            strIsControlValue += strASCIIValue;
                        }
                    }
                    LogInfo("CheckESC Seq all", strIsControlValue);
                }
                // Piece 0 is the text before the first escape character, which is plain text and
                // not a sequence, so validation starts at index 1; empty pieces, produced by two
                // escapes in a row or a trailing escape, are skipped.
                for (int i = 0; i < n; i++)
                {
                    if (strPrint[i].ToString().Length > 0)
                    {
                        if (i > 0)
                        {
                            LogInfo("CheckESC Seq split", strPrint[i].ToString());
                            UPOSParserValidate(strPrint[i].ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// Sets the font Type face attributes
        /// </summary>
        private string[] SetFontTypeface()
        {
            try
            {
                string Path = string.Empty;
                string fontXMLPath = "Font.xml";
                Int32 NoOfFont = 0;

                if (Utility.Utility.Is64BitOperatingSystem())
                {
                    // pathCtrlAsmbly is a shared field, so this assignment also decides which key
                    // InitLogging opens in its fallback branch on 32-bit systems.
                    pathCtrlAsmbly = "SOFTWARE\\Wow6432Node\\POSfor.Net\\ControlAssemblies";
                }
                else
                {
                    pathCtrlAsmbly = "SOFTWARE\\POSfor.Net\\ControlAssemblies";
                }

                RegistryKey controlAssembliesKey;

                controlAssembliesKey = Registry.LocalMachine.OpenSubKey(pathCtrlAsmbly);
                if (controlAssembliesKey != null)
                {
                    if (controlAssembliesKey.GetValue("FendaVel") != null)
                    {
                        fontXMLPath = controlAssembliesKey.GetValue("FendaVel").ToString();
                    }
                    controlAssembliesKey.Close();
                    controlAssembliesKey = null;
                }
                fontXMLPath = fontXMLPath + "Font.xml";
                DataSet dsFonttypeFace = new DataSet();
                if(!System.IO.File.Exists(fontXMLPath))
                {
                  CreateFontXMLFile(fontXMLPath);                  
                }
                dsFonttypeFace.ReadXml(fontXMLPath);
                DataTable dtCPCL = new DataTable();
                for (int i = 0; i < dsFonttypeFace.Tables.Count; i++)
                {
                    if (dsFonttypeFace.Tables[i].TableName.ToString() == "CPCL")
                    {
                        dtCPCL = dsFonttypeFace.Tables[i];
                        break;
                    }
                }
                // Covers both a file without a CPCL table, where dtCPCL is still the empty table
                // created above, and a CPCL table with no rows; in either case the defaults are
                // written and read back.
                if (dtCPCL.Rows.Count == 0)
                {
                    CreateFontXMLFile(fontXMLPath);
                    dsFonttypeFace.ReadXml(fontXMLPath);
                    for (int i = 0; i < dsFonttypeFace.Tables.Count; i++)
                    {
                        if (dsFonttypeFace.Tables[i].TableName.ToString() == "CPCL")
                        {
                            dtCPCL = dsFonttypeFace.Tables[i];
                            break;
                        }
                    }
                }
                NoOfFont = dtCPCL.Rows.Count;
                string[] fontFaces = new string[NoOfFont];
                // hsFont is replaced, not cleared, so each call discards the metrics of the
                // previous load.
                hsFont = new Hashtable();

                if (NoOfFont > 0)
                {
                    for (int i = 0; i < NoOfFont; i++)
                    {
                        //Getting Current row.
                        DataRow currentRow;
                        currentRow = dtCPCL.Rows[i];
                        // Every numeric column is parsed with Convert.ToInt32, so a non-numeric
                        // value in the file throws FormatException, which is rethrown to the
                        // caller.
                        int iFontIndex = Convert.ToInt32(currentRow["Font_Index"].ToString());
                        objFontTypeFace.fontNumber = currentRow["Font_Face"].ToString();
                        objFontTypeFace.fontSize = Convert.ToInt32(currentRow["Font_Size"].ToString());
                        objFontTypeFace.fontHeight = Convert.ToInt32(currentRow["Font_Height"].ToString());
                        objFontTypeFace.fontWidth = Convert.ToInt32(currentRow["Font_Width"].ToString());
                        objFontTypeFace.charGapWidth = Convert.ToInt32(currentRow["Char_Gap_Width"].ToString());
                        objFontTypeFace.lineHeight = Convert.ToInt32(currentRow["Line_Height"].ToString());
                        objFontTypeFace.totalCharWidth = Convert.ToInt32(currentRow["Total_Char_Width"].ToString());
                        // Keyed by the Font_Index value, not by row position; a duplicate index in
                        // the file makes Hashtable.Add throw ArgumentException.
                        hsFont.Add(iFontIndex, objFontTypeFace);

                        fontFaces[i] = currentRow["Font_Face"].ToString().Trim();

                    }
                }

                return fontFaces;
            }
            catch (Exception ex)
            { throw ex; }
        }
        /// <summary>
        /// Fill RecLineCharsList property.
        /// </summary>
        private void SetRecLineCharsList()
        {
            try
            {
                int count = hsFont.Count;
                Int32 index = 0;
                int[] arrLineChars = new int[count];
                for (int i = 0; i < count; i++)
                {
                    if (hsFont.ContainsKey(i))
                    {
                        FontTypeFace objFontTypeFace = (FontTypeFace)hsFont[i];
                        int totalCharWidth = objFontTypeFace.totalCharWidth;
                        int LineChars = (pageWidth - xPosDefault) / totalCharWidth;
                        // Results are rotated one slot down, so font i lands at position i - 1 and
                        // font 0 goes to the last position; with three fonts, fonts 1, 2 and 0
                        // fill positions 0, 1 and 2.
                        index = i - 1;
                        if (i == 0)
                        {
                            index = hsFont.Count - 1;
                        }

                        // The count is in characters, so it is the same in every MapMode.
                        arrLineChars[index] = LineChars;


                    }

                }
                Properties.RecLineCharsList = arrLineChars;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Sends a two-byte query to the printer through the byte-array overload and decodes the
        /// first reply byte. The byte is turned into a string of binary digits by DecimalToBase; an
        /// empty string maps to Error, a "1" at character position 2 or 3, counted from 0 at the
        /// left, maps to Busy, and anything else maps to Idle. Which bits of the byte those
        /// positions are depends on how DecimalToBase pads its output. The result is the
        /// PrinterState value cast to int and is what IsPrinterReady returns.
        /// </summary>
        private int GetPrinterStatus()
        {
            try
            {
                byte[] statusQuery = new byte[2];
                statusQuery[0] = (byte)27;
                statusQuery[1] = (byte)104;

                byte[] returnVal = GetPrinterStatus(statusQuery);
                // Only returnVal[0] is read, so an empty reply array throws
                // IndexOutOfRangeException, which is rethrown.
                string strRetVal = DecimalToBase(Convert.ToInt32(returnVal[0]), 2);
                if (strRetVal.Length == 0)
                {
                    return (int)PrinterState.Error;
                }
                for (int i = 0; i < strRetVal.Length; i++)
                {
                    string strVal = strRetVal.Substring(i, 1);
                    if (i == 2)
                    {
                        if (strVal == "1")
                        {
                            return (int)PrinterState.Busy;
                        }
                    }
                    if (i == 3)
                    {
                        if (strVal == "1")
                        {
                            return (int)PrinterState.Busy;
                        }
                    }
                }
                return (int)PrinterState.Idle;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Builds the full paths of the status log and the audit log. When the logging key exists,
        /// its "Location" value names the log folder, which is created if missing; otherwise the
        /// logs go under the control assembly folder. LogFile serves first as the folder and is
        /// then overwritten with the audit log path, so statusLogFileName must be built before that
        /// second assignment. Each call prefixes the file names again, so the method is meant to
        /// run once per instance.
        /// </summary>
        private void InitLogging()
        {
            try
            {
                RegistryKey rkInitLogging;
                if (Utility.Utility.Is64BitOperatingSystem())
                {
                    rkInitLogging = Registry.LocalMachine.OpenSubKey(pathLogging64);
                }
                else
                {
                    rkInitLogging = Registry.LocalMachine.OpenSubKey(pathLogging);
                }

                if (rkInitLogging != null)
                {
                    if (rkInitLogging.GetValue("Location") != null)
                        LogFile = rkInitLogging.GetValue("Location").ToString();
                    // When the key has no "Location" value, LogFile keeps whatever value it
                    // already held and that value is used as the folder.
                    if (!Directory.Exists(LogFile))
                    {
                        Directory.CreateDirectory(LogFile);
                    }
                    statusLogFileName = LogFile + "\\" + statusLogFileName;
                    LogFile = LogFile + "\\" + auditLogFileName;
                    rkInitLogging.Close();
                    rkInitLogging = null;
                }
                else
                {
                    // With no logging key, the logs go under a LOGS subfolder of the control
                    // assembly folder taken from "FendaVel".
                    if (Utility.Utility.Is64BitOperatingSystem())
                    {
                        rkInitLogging = Registry.LocalMachine.OpenSubKey(pathCtrlAsmbly64);
                    }
                    else
                    {
                        rkInitLogging = Registry.LocalMachine.OpenSubKey(pathCtrlAsmbly);
                    }

                    // In this branch the folder is not created, unlike the branch above.
                    if (rkInitLogging.GetValue("FendaVel") != null)
                        LogFile = rkInitLogging.GetValue("FendaVel").ToString();
                    statusLogFileName = LogFile + "\\LOGS\\" + statusLogFileName;
                    LogFile = LogFile + "\\LOGS\\" + auditLogFileName;
                    rkInitLogging.Close();
                    rkInitLogging = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Closes the port object matching the configured interfaceType, compared without regard to
        /// case. WIFI and ETHERNET share the ethernet object, a null object is skipped, and an
        /// interface type with no case does nothing. Exceptions from ClosePrinter propagate.
        /// </summary>
        private void DisposeCommunicationObject()
        {
            try
            {
                switch (interfaceType.ToUpper())
                {
                    case "USB":
                        if (objUsbPortComm != null)
                        {
                            objUsbPortComm.ClosePrinter();
                        }
                        break;
                    case "SERIAL":
                        if (objSerialPortComm != null)
                        {
                            objSerialPortComm.ClosePrinter();
                        }
                        break;
                    case "BLUETOOTH":
                        if (objBlueToothComm != null)
                        {
                            objBlueToothComm.ClosePrinter();
                        }
                        break;
                    case "WIFI":
                    case "ETHERNET":
                        if (objEthernetComm != null)
                        {
                            objEthernetComm.ClosePrinter();
                        }
                        break;
                    case "PARALLEL":
                        if (objParallelInterface != null)
                        {
                            objParallelInterface.ClosePrinter();
                        }
                        break;
                    case "FILE":
                        if (objFileInterface != null)
                        {
                            objFileInterface.ClosePrinter();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To Form the string to feed the paper / Label to the next form.
        /// </summary>
        /// <param name="type">Specifies the type of mark feed.</param>
        /// <returns>Returns the string value to feed the paper.</returns>
        private StringBuilder FormDataMarkFeed(PrinterMarkFeeds type)
        {
            try
            {
                StringBuilder cpclCommand = new StringBuilder();
                if (type ==  PrinterMarkFeeds.ToNextTopOfForm)
                {
                    cpclCommand.Append("FORM\r\n");
                    cpclCommand.ToString();
                }
                return cpclCommand;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         /// <summary>
        /// Will be called to process page mode printing.
        /// </summary>
        /// <param name="collection">Collection of operations to be printed in PageMode i.e., Text , Image, Barcode</param>
        /// <returns>Return the string to be printed in PageMode</returns>
        private StringBuilder PageModePrintWithinTransaction(PageModePrintCollection collection)
        {
            try
            {
                PrintOperation operation;
                // Printmanager to identify typeOfJob and Generating the XML in desired format.

                if (PMEnabled == true)
                {
                    DataSet DSPrintOperationXML = new DataSet();
                    DataTable dtCollection = new DataTable();

                    DataColumn COP = new DataColumn("OprnName", typeof(string));
                    DataColumn ARG1 = new DataColumn("FirstArg", typeof(string));
                    DataColumn ARG2 = new DataColumn("SecondArg", typeof(string));
                    DataColumn ARG3 = new DataColumn("ThirdArg", typeof(string));
                    DataColumn ARG4 = new DataColumn("FourthArg", typeof(string));
                    DataColumn ARG5 = new DataColumn("FifthArg", typeof(string));
                    DataColumn ARG6 = new DataColumn("SixthArg", typeof(string));
                    DataColumn ARG7 = new DataColumn("SeventhArg", typeof(string));
                    DataColumn ARG8 = new DataColumn("EighthArg", typeof(string));
                    DataColumn ARG9 = new DataColumn("NinthArg", typeof(string));

                    dtCollection.Columns.Add(COP);
                    dtCollection.Columns.Add(ARG1);
                    dtCollection.Columns.Add(ARG2);
                    dtCollection.Columns.Add(ARG3);
                    dtCollection.Columns.Add(ARG4);
                    dtCollection.Columns.Add(ARG5);
                    dtCollection.Columns.Add(ARG6);
                    dtCollection.Columns.Add(ARG7);
                    dtCollection.Columns.Add(ARG8);
                    dtCollection.Columns.Add(ARG9);

                    for (int i = 0; i < collection.Count; i++)
                    {
                        operation = (PrintOperation)collection[i];
                        // The operation type is taken from the last dotted segment of ToString,
                        // which for a type without its own ToString is the full type name, for
                        // example "PrintNormalOperation". Types matching no case add nothing to
                        // the job and raise no error.
                        string printType = operation.ToString().Substring(((operation.ToString().LastIndexOf(".")) + 1));

                        switch (printType)
                        {
                            case "PrintBarCodeOperation":

                                PrintBarCodeOperation printBarCodeoperation = (PrintBarCodeOperation)operation;

                                DataRow printbarCodeoperationDR = dtCollection.NewRow();
                                printbarCodeoperationDR[0] = "BARCODE";
                                printbarCodeoperationDR[1] = printBarCodeoperation.Station.ToString();
                                printbarCodeoperationDR[2] = printBarCodeoperation.Data.ToString();
                                printbarCodeoperationDR[3] = printBarCodeoperation.Symbology.ToString();
                                printbarCodeoperationDR[4] = printBarCodeoperation.Height.ToString();
                                printbarCodeoperationDR[5] = printBarCodeoperation.Width.ToString();
                                printbarCodeoperationDR[6] = printBarCodeoperation.Alignment.ToString();
                                printbarCodeoperationDR[7] = printBarCodeoperation.TextPosition.ToString();
                                dtCollection.Rows.Add(printbarCodeoperationDR);
                                break;
                            case "PrintNormalOperation":

                                PrintNormalOperation printNormalOperation = (PrintNormalOperation)operation;

                                DataRow printNormalOperationDR = dtCollection.NewRow();
                                printNormalOperationDR[0] = "NORMAL";
                                printNormalOperationDR[1] = printNormalOperation.Station.ToString();
                                printNormalOperationDR[2] = printNormalOperation.Data.ToString();
                                dtCollection.Rows.Add(printNormalOperationDR);
                                break;
                            case "PrintBitmapOperation":

                                PrintBitmapOperation printBitmapOperation = (PrintBitmapOperation)operation;

                                DataRow printBitmapOperationDR = dtCollection.NewRow();
                                printBitmapOperationDR[0] = "BITMAP";
                                printBitmapOperationDR[1] = printBitmapOperation.Station.ToString();
                                printBitmapOperationDR[2] = printBitmapOperation.FileName.ToString();
                                printBitmapOperationDR[3] = printBitmapOperation.Width.ToString();
                                printBitmapOperationDR[4] = printBitmapOperation.Alignment.ToString();
                                dtCollection.Rows.Add(printBitmapOperationDR);
                                break;                        
                        }
                    }
                    DSPrintOperationXML.Tables.Add(dtCollection);
                    ConnectRemoteServer();
                }

                StringBuilder strCPCL = new StringBuilder();
                // The shared xPos and yPos start at the top-left corner of the page mode print
                // area before any operation is formatted.
                xPos = PageModePrintArea.X;
                yPos = PageModePrintArea.Y;
                StringBuilder sbPrint = new StringBuilder();


                for (int i = 0; i < collection.Count; i++)
                {
                    operation = (PrintOperation)collection[i];
                    string printType = operation.ToString().Substring(((operation.ToString().LastIndexOf(".")) + 1));

                    switch (printType)
                    {
                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation printBarCodeoperato = (PrintBarCodeOperation)operation;
                            StringBuilder barCodeOperation = BarcodeDataForm(printBarCodeoperato.Data, printBarCodeoperato.Symbology, printBarCodeoperato.Height, printBarCodeoperato.Width, printBarCodeoperato.Alignment, printBarCodeoperato.TextPosition, "PAGE");

                            #region Logging
                            sbPrint.Append(barCodeOperation.ToString());

                            strCPCL.Append("PrintBarcode's Input:");
                            strCPCL.Append("Data:" + printBarCodeoperato.Data);
                            strCPCL.Append("\r\n");
                            strCPCL.Append("Alignment:" + printBarCodeoperato.Alignment.ToString());
                            strCPCL.Append("\r\n");
                            strCPCL.Append("TextPosition:" + printBarCodeoperato.TextPosition.ToString());
                            strCPCL.Append("\r\n");
                            strCPCL.Append("Height:" + printBarCodeoperato.Height.ToString());
                            strCPCL.Append("\r\n");
                            strCPCL.Append("Width:" + printBarCodeoperato.Width.ToString());
                            strCPCL.Append("\r\n");
                            #endregion
                            break;
                        case "PrintNormalOperation":
                            PrintNormalOperation printNormalOperation = (PrintNormalOperation)operation;
                            // The text is formatted first and then checked by CheckEscapeSequence,
                            // so an invalid sequence throws before this block reaches the job
                            // body.
                            StringBuilder strPrintNormal = PrintWithNormalMode(printNormalOperation.Data, "PAGE");
                            CheckEscapeSequence(PrinterStation.Receipt, printNormalOperation.Data);
                            // Alignment and bold are set back to left and off after each text
                            // block, so its formatting does not carry over into the next operation
                            // of the same page.
                            strPrintNormal.Append("LEFT\r\n");
                            strPrintNormal.Append("SETBOLD 0 \r\n");
                            #region Logging
                            sbPrint.Append(strPrintNormal.ToString());
                            strCPCL.Append("PrintNormal's Input:" + printNormalOperation.Data);
                            strCPCL.Append("\r\n");

                            #endregion
                            break;
                        case "PrintBitmapOperation":
                            PrintBitmapOperation printBitmapOperation = (PrintBitmapOperation)operation;
                            StringBuilder printBitmapData = FormPrintBitmapData(printBitmapOperation.Station, printBitmapOperation.FileName, printBitmapOperation.Width, printBitmapOperation.Alignment);
                            #region Logging
                            sbPrint.Append(printBitmapData.ToString());
                            strCPCL.Append("PrintBitmap's input:");
                            strCPCL.Append("FileName:" + printBitmapOperation.FileName);
                            strCPCL.Append("\r\n");
                            strCPCL.Append("Alignment:" + printBitmapOperation.Alignment.ToString());
                            strCPCL.Append("\r\n");
                            strCPCL.Append("TextPosition:" + printBitmapOperation.Width.ToString());
                            strCPCL.Append("\r\n");
                            #endregion
                            break;
                    }
                }
                LogInfo("Page Mode Print:", strCPCL.ToString());

                StringBuilder HeaderPage = PageModeFormHeaderCommand();
                HeaderPage.Append(sbPrint.ToString());
                HeaderPage.Append("PRINT" + "\r\n");
                ResetToDefault();
                return HeaderPage;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region UPOS properties

        /// <summary>
        /// Read straight from objIlegacy; this class keeps no copy of the control object values.
        /// </summary>
        public string ControlObjectDescription
        {
            get
            {
                return objIlegacy.ControlObjectDescription;
            }
        }

        public Version ControlObjectVersion
        {
            get
            {
                return objIlegacy.ControlObjectVersion;
            }
        }
        /// <summary>
        /// The setter writes to objIlegacy only when the value differs, so setting the current
        /// value has no effect.
        /// </summary>
        public Microsoft.PointOfService.BinaryConversion BinaryConversion
        {
            get
            {
                return objIlegacy.BinaryConversion;
            }
            set
            {
                if (value != objIlegacy.BinaryConversion)
                {
                    objIlegacy.BinaryConversion = value;
                }
            }
        }
        #endregion

        #region UPOSDevice

        /// <summary>
        /// Enabling runs PrinterInitialization, then applies the metrics of the font at
        /// currentFontIndex through SetReceiptLineProperties, which requires hsFont to be loaded
        /// already and to hold that key. Cartridge colours follow the capability colours for each
        /// station present, and both cartridge states start as Ok. Setting the value it already
        /// has, or disabling, only goes through the base class.
        /// </summary>
        public override bool DeviceEnabled
        {
            get
            {
                return base.DeviceEnabled;
            }
            set
            {
                if (value != base.DeviceEnabled)
                {
                    base.DeviceEnabled = value;
                    if (value)
                    {
                        PrinterInitialization();
                        FontTypeFace Font = (FontTypeFace)hsFont[currentFontIndex];
                        SetReceiptLineProperties(Font);

                        if (base.Properties.CapRecPresent)
                        {
                            base.Properties.RecCurrentCartridge = base.Properties.CapRecColor;
                        }
                        if (base.Properties.CapJrnPresent)
                        {
                            base.Properties.JrnCurrentCartridge = base.Properties.CapJrnColor;
                        }
                        //Added for the label Support.
                        base.Properties.RecCartridgeState = PrinterCartridgeStates.Ok;
                        base.Properties.JrnCartridgeState = PrinterCartridgeStates.Ok;
                        // When the "mediatype" configuration value exists and is not "DIRECT" in
                        // any letter case, both cartridge sensors are reported as Empty, cartridge
                        // notification is turned on and both states are reset to 0, replacing the
                        // Ok set just above. A missing configuration value keeps the Ok states.
                        if (base.GetConfigurationProperty("mediatype") != null && base.GetConfigurationProperty("mediatype").ToUpper() != "DIRECT")
                        {
                            base.Properties.CapRecCartridgeSensor = PrinterCartridgeSensors.Empty;
                            base.Properties.CartridgeNotify = PrinterCartridgeNotify.Enabled;
                            base.Properties.RecCartridgeState = 0;
                            base.Properties.CapJrnCartridgeSensor = PrinterCartridgeSensors.Empty;
                            base.Properties.JrnCartridgeState = 0;
                        }
                    }
                }
            }
        }

        #endregion

        #region Printer Specific

        /// <summary>
        /// A change is applied only while the device is claimed and enabled; otherwise the new
        /// value is ignored without an error. CapTransaction is kept as the opposite of AsyncMode,
        /// so enabling asynchronous mode turns transaction support off and disabling it turns
        /// support back on.
        /// </summary>
        public override bool AsyncMode
        {
            get
            {
                return base.AsyncMode;
            }
            set
            {
                if (value != base.AsyncMode && Claimed && DeviceEnabled)
                {
                    base.AsyncMode = value;
                    if (value)
                        base.Properties.CapTransaction = false;
                    else { base.Properties.CapTransaction = true; }
                }

            }
        }

        /// <summary>
        /// Like the other pass-through properties below, the setter forwards to the base class only
        /// when the value actually changes.
        /// </summary>
        public override PrinterCartridgeNotify CartridgeNotify
        {
            get
            {
                return base.CartridgeNotify;
            }
            set
            {
                if (value != base.CartridgeNotify)
                {
                    base.CartridgeNotify = value;
                }

            }
        }
        public override bool FlagWhenIdle
        {
            get
            {
                return base.FlagWhenIdle;
            }
            set
            {
                if (value != base.FlagWhenIdle)
                {
                    base.FlagWhenIdle = value;
                }
            }
        }
        public override bool FreezeEvents
        {
            get
            {
                return base.FreezeEvents;
            }
            set
            {
                if (value != base.FreezeEvents)
                {
                    base.FreezeEvents = value;
                }
            }
        }

        public override int CharacterSet
        {
            get
            {
                return base.CharacterSet;
            }
            set
            {
                if (value != base.CharacterSet)
                {
                    base.CharacterSet = value;
                }
            }
        }
        public override bool MapCharacterSet
        {
            get
            {
                return base.MapCharacterSet;
            }
            set
            {
                if (value != base.MapCharacterSet)
                {
                    base.MapCharacterSet = value;
                }
            }

        }
        /// <summary>
        /// After the base value changes, the characters-per-line list is recomputed and the current
        /// font's metrics are applied again, so both follow the new map mode.
        /// </summary>
        public override MapMode MapMode
        {
            get
            {
                return base.MapMode;
            }
            set
            {
                if (value != base.MapMode)
                {
                    base.MapMode = value;
                    SetRecLineCharsList();
                    FontTypeFace Font = (FontTypeFace)hsFont[currentFontIndex];
                    SetReceiptLineProperties(Font);
                }
            }
        }

        public override int PageModeHorizontalPosition
        {
            get
            {
                return base.PageModeHorizontalPosition;
            }
            set
            {
                if (value != base.PageModeHorizontalPosition)
                {
                    base.PageModeHorizontalPosition = value;
                }
            }
        }
        public override int PageModeVerticalPosition
        {
            get
            {
                return base.PageModeVerticalPosition;
            }
            set
            {
                if (value != base.PageModeVerticalPosition)
                {
                    base.PageModeVerticalPosition = value;
                }
            }
        }
        /// <summary>
        /// Rejects an area whose right or bottom edge passes the page, with ErrorCode.Illegal. With
        /// pageWidth 576, X 100 and Width 500, the right edge is 600 and the set throws; an edge
        /// exactly equal to pageWidth or labelLength is allowed.
        /// </summary>
        public override System.Drawing.Rectangle PageModePrintArea
        {
            get
            {
                return base.PageModePrintArea;
            }
            set
            {
                if (value.Width + value.X > pageWidth || value.Height + value.Y > labelLength)
                {
                    throw new PosControlException("Page Mode Print Area out of boundary", ErrorCode.Illegal);
                }
                else if (value != base.PageModePrintArea)
                {
                    base.PageModePrintArea = value;
                }
            }
        }

        public override PageModePrintDirection PageModePrintDirection
        {
            get
            {
                return base.PageModePrintDirection;
            }
            set
            {
                if (value != base.PageModePrintDirection)
                {
                    base.PageModePrintDirection = value;
                }
            }
        }

        public override PrinterStation PageModeStation
        {
            get
            {
                return base.PageModeStation;
            }
            set
            {
                if (value != base.PageModeStation)
                {
                    base.PageModeStation = value;
                }
            }
        }

        public override PrinterColors RecCurrentCartridge
        {
            get
            {
                return base.RecCurrentCartridge;
            }
            set
            {
                if (value != base.RecCurrentCartridge)
                {
                    base.RecCurrentCartridge = value;
                }
            }
        }

        public override bool RecLetterQuality
        {
            get
            {
                return base.RecLetterQuality;
            }
            set
            {
                if (value != base.RecLetterQuality)
                {
                    base.RecLetterQuality = value;
                }
            }
        }

        public override int RecLineChars
        {
            get
            {
                return base.RecLineChars;
            }
            set
            {
                if (value != base.RecLineChars)
                {
                    base.RecLineChars = value;
                }
            }
        }

        /// <summary>
        /// A change also recalculates RecSidewaysMaxLines as pageWidth divided by line height plus
        /// line spacing, truncated; with 576, 24 and 6 that is 576 / 30 = 19. A height and spacing
        /// that add up to zero throw DivideByZeroException.
        /// </summary>
        public override int RecLineHeight
        {
            get
            {
                return base.RecLineHeight;
            }
            set
            {
                if (value != base.RecLineHeight)
                {
                    base.RecLineHeight = value;
                    base.Properties.RecSidewaysMaxLines = pageWidth / (this.RecLineHeight + this.RecLineSpacing);
                }
            }
        }

        /// <summary>
        /// Shares the RecSidewaysMaxLines rule with RecLineHeight, so a change to either one
        /// updates the sideways line count.
        /// </summary>
        public override int RecLineSpacing
        {
            get
            {
                return base.RecLineSpacing;
            }
            set
            {
                if (value != base.RecLineSpacing)
                {
                    base.RecLineSpacing = value;
                    base.Properties.RecSidewaysMaxLines = pageWidth / (this.RecLineHeight + this.RecLineSpacing);

                }
            }
        }

        public override Microsoft.PointOfService.Rotation RotateSpecial
        {
            get
            {
                return base.RotateSpecial;
            }
            set
            {
                if (value != base.RotateSpecial)
                {
                    base.RotateSpecial = value;
                }
            }
        }

        /// <summary>
        /// The capability and version properties below only return the base class values and have
        /// no setters here.
        /// </summary>
        public override bool CapCompareFirmwareVersion
        {
            get
            {
                return base.CapCompareFirmwareVersion;
            }
        }

        public override bool CapUpdateFirmware
        {
            get
            {
                return base.CapUpdateFirmware;
            }
        }

        public override PowerReporting CapPowerReporting
        {
            get
            {
                return base.CapPowerReporting;
            }
        }

        public override bool CapStatisticsReporting
        {
            get
            {
                return base.CapStatisticsReporting;
            }
        }

        public override bool CapUpdateStatistics
        {
            get
            {
                return base.CapUpdateStatistics;
            }
        }

        public override string ServiceObjectDescription
        {
            get
            {
                return base.ServiceObjectDescription;
            }
        }

        public override Version ServiceObjectVersion
        {
            get
            {
                return base.ServiceObjectVersion;
            }
        }

        public override Microsoft.PointOfService.PowerState PowerState
        {
            get
            {
                return base.PowerState;
            }
        }

        public override PrinterCartridgeStates RecCartridgeState
        {
            get
            {
                return base.RecCartridgeState;
            }
        }

        /// <summary>
        /// Plain wrapper around serviceObjectName with no checks; any string, null included, is
        /// stored.
        /// </summary>
        public string ServiceObjectName
        { 
            get
            {
                return serviceObjectName;
            }
            set
            {
                serviceObjectName = value;
            }
        }

        /// <summary>
        /// Set/Get property, whether printmanager is enabled or not.
        /// </summary>
        public bool PMEnabled
        { 
            get
            {
                return printManagerEnabled;
            }
            set
            {
                printManagerEnabled = value;
            }
        }

        /// <summary>
        /// Set/Get property, whether logging to be done or not.
        /// </summary>
        public string LogSwitch
        { 
            get
            {
                return logSwitch;
            }
            set
            {
                logSwitch = value;
            }
        }

        /// <summary>
        /// Get/Set remote server name.
        /// </summary>
        public string RemoteServerName 
        { 
            get
            {
                return remoteServerName;
            }
            set
            {
                remoteServerName = value;
            }
        }

        /// <summary>
        /// Get/Set remote port number.
        /// </summary>
        public string RemotePortNo 
        { 
            get
            {
                return remotePortNo;
            }
            set
            {
                remotePortNo = value;
            }
        }

        /// <summary>
        /// Get/Set printer logical name.
        /// </summary>
        public string PrnLogicalName
        { 
            get
            {
                return printerLogicalName;
            }
            set
            {
                printerLogicalName = value;
            }
        }

        /// <summary>
        /// Get/Set log file name.
        /// </summary>
        public string LogFile
        { 
            get
            {
                return logFile;
            }
            set
            {
                logFile = value;
            }
        }

        /// <summary>
        /// Get list of receipt printers
        /// </summary>
        public string AvalibleCPCLPrinters
        { 
            get
            {
                if (PMEnabled == true)
                {
                    if (ConnectRemoteServer() == true)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            set { }
        }

        /// <summary>
        /// Follows the same pattern as AvalibleCPCLPrinters: an optional ConnectRemoteServer call,
        /// then an empty string.
        /// </summary>
        public string AvalibleZPLPrinters
        { 
            get
            {
                if (PMEnabled == true)
                {
                    if (ConnectRemoteServer() == true)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            set { }
        }

        /// <summary>
        /// Each read sends a status query to the printer through GetPrinterStatus and returns a
        /// PrinterState value as an int; the setter ignores what it is given.
        /// </summary>
        public int IsPrinterReady
        { 
            get
            {
                return GetPrinterStatus();
            }
            set { }
        }

        /// <summary>
        /// Set/Get property, whether printmanager object is created or not.
        /// </summary>
        public bool PMObject
        { 
            get
            {
                return prnMgrObj;
            }
            set
            {
                prnMgrObj = value;
            }
        }

        #endregion
    }
}
