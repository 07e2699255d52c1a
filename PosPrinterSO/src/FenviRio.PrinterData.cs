/*
 * Private helpers of the FenviRio service object turn print-operation collections into DataSet
 * XML, compose positioned text and underline commands, measure barcodes, and move data to and from
 * the printer. The XML builders write one row per recognised operation: an upper-case operation
 * name followed by up to nine string arguments. FormDataNew appends commands to formattedData and
 * keeps pen position, scale, font and bold state in fields between calls, so each call continues
 * where the previous one stopped. Every transport call goes through the connection object that
 * interfaceType selects, and OpenPrinter creates those objects, so it must run before any send or
 * status query.
 */
using System;
using System.Linq;
using Microsoft.PointOfService;
using System.Windows.Forms;
using System.Threading;  // For Mutex
using System.Net.Sockets;
using System.Data;
using BarCodeDetails;
using System.IO;
using Microsoft.PointOfService.BaseServiceObjects;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using CPCLBarcodeLib;
using UsbPortCommunication;
using BluetoothCommunication;
using SerialPortCommunication;
using TCPLibraryCommunication;
using FilePortCommunication;
using ParallelPortCommunication;


namespace PosPrinterSO
{
    public partial class FenviRio : PosPrinterBase
    {
        #region Private Methods

        /// <summary>
        /// Serializes a transaction-mode batch into the XML of a DataSet holding one table of ten
        /// string columns: OprnName, then FirstArg through NinthArg. Operations whose type is not
        /// one of the five handled names add no row, and an empty collection yields the XML of a
        /// table with no rows. A page-mode operation nests its own collection as a second XML
        /// document inside SecondArg, and GetXml writes that document as escaped text.
        /// </summary>
        private string ConvertTransactionModeCollectionintoXML(PrintOperationCollection collection)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                // Every column is typed as string, so numeric arguments such as heights, widths
                // and the cut percentage are carried as text.
                DataColumn dcOprnName = new DataColumn("OprnName", Type.GetType("System.String"));
                DataColumn dcFirstArg = new DataColumn("FirstArg", Type.GetType("System.String"));
                DataColumn dcSecondArg = new DataColumn("SecondArg", Type.GetType("System.String"));
                DataColumn dcThirdArg = new DataColumn("ThirdArg", Type.GetType("System.String"));
                DataColumn dcFourthArg = new DataColumn("FourthArg", Type.GetType("System.String"));
                DataColumn dcFifthArg = new DataColumn("FifthArg", Type.GetType("System.String"));
                DataColumn dcSixthArg = new DataColumn("SixthArg", Type.GetType("System.String"));
                DataColumn dcSeventhArg = new DataColumn("SeventhArg", Type.GetType("System.String"));
                DataColumn dcEighthArg = new DataColumn("EighthArg", Type.GetType("System.String"));
                DataColumn dcNinthArg = new DataColumn("NinthArg", Type.GetType("System.String"));

                dt.Columns.Add(dcOprnName);
                dt.Columns.Add(dcFirstArg);
                dt.Columns.Add(dcSecondArg);
                dt.Columns.Add(dcThirdArg);
                dt.Columns.Add(dcFourthArg);
                dt.Columns.Add(dcFifthArg);
                dt.Columns.Add(dcSixthArg);
                dt.Columns.Add(dcSeventhArg);
                dt.Columns.Add(dcEighthArg);
                dt.Columns.Add(dcNinthArg);

                // Rows are added in the same order as the operations in the collection.
                for (int iterator = 0; iterator < collection.Count; iterator++)
                {
                    PrintOperation baseOperation = collection[iterator];
                    // The operation type is the text after the last dot of ToString(). For
                    // example, a dotted name ending in .PrintNormalOperation gives
                    // PrintNormalOperation. The match only works while ToString returns such a
                    // dotted type name. With no dot, LastIndexOf returns -1 and the whole string
                    // is used.
                    string strOprnType = baseOperation.ToString().Substring(baseOperation.ToString().LastIndexOf(".") + 1);

                    switch (strOprnType)
                    {
                        case "PageModePrintOperation":
                            DataRow drPageModeRow = dt.NewRow();
                            PageModePrintOperation pageModePrnOperation = (PageModePrintOperation)baseOperation;
                            // FirstArg stays empty for page mode, and the nested table in
                            // SecondArg takes the place of station and data.
                            drPageModeRow[0] = "PAGEMODE";
                            drPageModeRow[1] = string.Empty;
                            drPageModeRow[2] = ConvertPageModeCollectionintoXML(pageModePrnOperation.Collection);
                            dt.Rows.Add(drPageModeRow);
                            break;

                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation objBarCode = (PrintBarCodeOperation)baseOperation;
                            DataRow drBarcodeRow = dt.NewRow();
                            drBarcodeRow[0] = "BARCODE";
                            // Barcode arguments sit in fixed positions, FirstArg to SeventhArg:
                            // station, data, symbology, height, width, alignment and text
                            // position, each as its ToString() text.
                            drBarcodeRow[1] = objBarCode.Station.ToString();
                            drBarcodeRow[2] = objBarCode.Data.ToString();
                            drBarcodeRow[3] = objBarCode.Symbology.ToString();
                            drBarcodeRow[4] = objBarCode.Height.ToString();
                            drBarcodeRow[5] = objBarCode.Width.ToString();
                            drBarcodeRow[6] = objBarCode.Alignment.ToString();
                            drBarcodeRow[7] = objBarCode.TextPosition.ToString();
                            dt.Rows.Add(drBarcodeRow);
                            break;

                        case "PrintNormalOperation":
                            DataRow drPrintNormalRow = dt.NewRow();
                            PrintNormalOperation objPrintNormalOperation = (PrintNormalOperation)baseOperation;
                            // Normal text fills only station and data, and the remaining argument
                            // columns are left unset.
                            drPrintNormalRow[0] = "NORMAL";
                            drPrintNormalRow[1] = objPrintNormalOperation.Station.ToString();
                            drPrintNormalRow[2] = objPrintNormalOperation.Data.ToString();
                            dt.Rows.Add(drPrintNormalRow);
                            break;

                        case "PrintBitmapOperation":
                            DataRow drBitmapRow = dt.NewRow();
                            PrintBitmapOperation objPrintBitmap = (PrintBitmapOperation)baseOperation;
                            drBitmapRow[0] = "BITMAP";
                            drBitmapRow[1] = objPrintBitmap.Station.ToString();
                            // Both the path and the LoadBitmap result travel in the row, and an
                            // exception from LoadBitmap propagates out of the whole conversion.
                            drBitmapRow[2] = objPrintBitmap.FileName.ToString();
                            drBitmapRow[3] = objPrintBitmap.Width.ToString();
                            drBitmapRow[4] = objPrintBitmap.Alignment.ToString();
                            // LoadBitmap is given the file name, so this case reads the bitmap
                            // during conversion rather than when the XML is used.
                            drBitmapRow[5] = LoadBitmap(objPrintBitmap.FileName.ToString());
                            dt.Rows.Add(drBitmapRow);
                            break;

                        case "CutPaperOperation":
                            DataRow drCutPaperRow = dt.NewRow();
                            CutPaperOperation cutPaperOperation = (CutPaperOperation)baseOperation;
                            drCutPaperRow[0] = "CUTPAPER";
                            // Percentage is assigned to a string column, so the DataRow stores its
                            // text form.
                            drCutPaperRow[1] = cutPaperOperation.Percentage;
                            dt.Rows.Add(drCutPaperRow);
                            break;

                    }
                }

                // The table has no name when it is added, so the DataSet gives it a default name,
                // which becomes the element name of each row in the XML.
                ds.Tables.Add(dt);

                return ds.GetXml();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Builds the same ten-column XML as ConvertTransactionModeCollectionintoXML for the
        /// operations inside a page-mode batch. Only barcode, normal text and bitmap operations are
        /// written. Any other type, such as a paper cut or another page mode, is skipped without
        /// error.
        /// </summary>
        private string ConvertPageModeCollectionintoXML(PageModePrintCollection collection)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataColumn dcOprnName = new DataColumn("OprnName", Type.GetType("System.String"));
                DataColumn dcFirstArg = new DataColumn("FirstArg", Type.GetType("System.String"));
                DataColumn dcSecondArg = new DataColumn("SecondArg", Type.GetType("System.String"));
                DataColumn dcThirdArg = new DataColumn("ThirdArg", Type.GetType("System.String"));
                DataColumn dcFourthArg = new DataColumn("FourthArg", Type.GetType("System.String"));
                DataColumn dcFifthArg = new DataColumn("FifthArg", Type.GetType("System.String"));
                DataColumn dcSixthArg = new DataColumn("SixthArg", Type.GetType("System.String"));
                DataColumn dcSeventhArg = new DataColumn("SeventhArg", Type.GetType("System.String"));
                DataColumn dcEighthArg = new DataColumn("EighthArg", Type.GetType("System.String"));
                DataColumn dcNinthArg = new DataColumn("NinthArg", Type.GetType("System.String"));

                dt.Columns.Add(dcOprnName);
                dt.Columns.Add(dcFirstArg);
                dt.Columns.Add(dcSecondArg);
                dt.Columns.Add(dcThirdArg);
                dt.Columns.Add(dcFourthArg);
                dt.Columns.Add(dcFifthArg);
                dt.Columns.Add(dcSixthArg);
                dt.Columns.Add(dcSeventhArg);
                dt.Columns.Add(dcEighthArg);
                dt.Columns.Add(dcNinthArg);

                for (int iterator = 0; iterator < collection.Count; iterator++)
                {
                    // Type detection here works the same way as in the transaction-mode builder,
                    // by taking the text after the last dot of ToString().
                    PrintOperation baseOperation = collection[iterator];
                    string strOprnType = baseOperation.ToString().Substring(baseOperation.ToString().LastIndexOf(".") + 1);

                    switch (strOprnType)
                    {
                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation objBarCode = (PrintBarCodeOperation)baseOperation;
                            DataRow drBarcodeRow = dt.NewRow();
                            drBarcodeRow[0] = "BARCODE";
                            drBarcodeRow[1] = objBarCode.Station.ToString();
                            drBarcodeRow[2] = objBarCode.Data.ToString();
                            drBarcodeRow[3] = objBarCode.Symbology.ToString();
                            drBarcodeRow[4] = objBarCode.Height.ToString();
                            drBarcodeRow[5] = objBarCode.Width.ToString();
                            drBarcodeRow[6] = objBarCode.Alignment.ToString();
                            drBarcodeRow[7] = objBarCode.TextPosition.ToString();
                            dt.Rows.Add(drBarcodeRow);
                            break;

                        case "PrintNormalOperation":
                            DataRow drPrintNormalRow = dt.NewRow();
                            PrintNormalOperation objPrintNormalOperation = (PrintNormalOperation)baseOperation;
                            drPrintNormalRow[0] = "NORMAL";
                            drPrintNormalRow[1] = objPrintNormalOperation.Station.ToString();
                            drPrintNormalRow[2] = objPrintNormalOperation.Data.ToString();
                            dt.Rows.Add(drPrintNormalRow);
                            break;

                        case "PrintBitmapOperation":
                            DataRow drBitmapRow = dt.NewRow();
                            PrintBitmapOperation objPrintBitmap = (PrintBitmapOperation)baseOperation;
                            drBitmapRow[0] = "BITMAP";
                            drBitmapRow[1] = objPrintBitmap.Station.ToString();
                            drBitmapRow[2] = objPrintBitmap.FileName.ToString();
                            drBitmapRow[3] = objPrintBitmap.Width.ToString();
                            drBitmapRow[4] = objPrintBitmap.Alignment.ToString();
                            // Unlike GetPageModeCollection, this builder also embeds the
                            // LoadBitmap result in FifthArg.
                            drBitmapRow[5] = LoadBitmap(objPrintBitmap.FileName.ToString());
                            dt.Rows.Add(drBitmapRow);
                            break;
                    }
                }

                ds.Tables.Add(dt);

                return ds.GetXml();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Appends the commands for one run of text to formattedData and then advances the pen.
        /// Magnification and bold commands are written only when they differ from the values kept
        /// from the previous call. An optional underline LINE comes next, and then a TEXT command
        /// at the starting position. The start is currentXPos and yPos, and afterwards the position
        /// moves by data.Length * totalCharWidth * widthRatio in the direction that rotationMode
        /// sets.
        /// </summary>
        private void FormDataNew(string data, int widthRatio, int heightRatio, int lineHeight, string fontFace,
            int fontSize, int totalCharWidth, bool isBold, int underlineThickness)
        {
            try
            {
                // The start point is captured before any field changes, so the underline, the TEXT
                // command and the advance all measure from the same place.
                int initialYPos = yPos;
                int initialXPos = currentXPos;
                string rotVal = string.Empty;
                currFontFace = fontFace;

                // rotationMode selects the TEXT suffix: Rotate180 gives TEXT180, Left90 gives
                // TEXT90, Right90 gives TEXT270, and an empty mode gives plain TEXT. Any other
                // value also gives plain TEXT, but then no underline is drawn and the pen does not
                // move, because the later switches have no matching case.
                switch (rotationMode)
                {
                    case "Rotate180":
                        rotVal = "180";
                        initialXPos = currentXPos;
                        break;

                    case "Left90":
                        rotVal = "90";
                        break;

                    case "Right90":
                        rotVal = "270";
                        break;

                    case "":
                        initialYPos = yPos;
                        break;
                }

                // Comparing against the prev fields means a style change costs one command, and a
                // run of calls with the same font and scale writes the magnification only once.
                if (widthRatio != prevHorzScale || heightRatio != prevVertScale || prevFontFace != currFontFace)
                {
                    // GetMag receives the current font face and both ratios, and the text it
                    // returns is appended as is.
                    formattedData.Append(GetMag(currFontFace, widthRatio, heightRatio));
                }

                if (isBold != prevIsBold)
                {
                    if (isBold)
                    {
                        // Bold on is written as SETBOLD 2 and bold off as SETBOLD 0, each ending
                        // in CRLF.
                        formattedData.Append("SETBOLD 2" + "\r\n");
                    }
                    else
                    {
                        formattedData.Append("SETBOLD 0" + "\r\n");
                    }
                }
                // The prev fields are updated before the empty-data check, so a call with empty
                // data only records the style for the next call.
                prevIsBold = isBold;
                prevHorzScale = widthRatio;
                prevVertScale = heightRatio;
                prevFontFace = fontFace;
                // Empty data returns here, after any style commands have been appended, so no
                // zero-length TEXT or LINE is written and the pen does not move.
                if (data.Length == 0)
                {
                    return;
                }
                // The underline stroke width is underlineThickness * heightRatio *
                // thinknessFactor, and its length equals the text advance. Example for the
                // unrotated case: a start of (10, 20), lineHeight 24, heightRatio 1, widthRatio 2,
                // totalCharWidth 12 and data "ABC" give a line from (10, 44) to (82, 44).
                if (underlineThickness > 0)
                {
                    switch (rotationMode)
                    {
                        case "Rotate180":
                            // When the text is turned 180 degrees, the line runs leftwards from
                            // the start and sits above yPos by the scaled line height plus the
                            // stroke width.
                            formattedData.Append("LINE " + initialXPos.ToString() + " " + (yPos - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " "
                                + (initialXPos - (data.Length * totalCharWidth * widthRatio)).ToString() + " " + (yPos - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " "
                                + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;

                        case "Left90":
                            // For Left90 the line is vertical. It is offset to the right of the
                            // start by the scaled line height and runs towards smaller y, the same
                            // way the text advances.
                            formattedData.Append("LINE " + (initialXPos + lineHeight * heightRatio).ToString() + " " + initialYPos.ToString() + " "
                                + (initialXPos + lineHeight * heightRatio).ToString() + " " + (initialYPos - data.Length * totalCharWidth * widthRatio).ToString() + " "
                                + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;

                        case "Right90":
                            // For Right90 the line is vertical. It is offset to the left of the
                            // start by the scaled line height plus the stroke width and runs
                            // towards larger y.
                            formattedData.Append("LINE " + (initialXPos - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " " + (initialYPos).ToString() + " "
                                + (initialXPos - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " " + (initialYPos + data.Length * totalCharWidth * widthRatio).ToString() + " "
                                + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;

                        case "":
                            formattedData.Append("LINE " + (initialXPos).ToString() + " " +
                                (initialYPos + lineHeight * heightRatio).ToString() + " "
                                + (initialXPos + (data.Length * totalCharWidth * widthRatio)).ToString() + " " +
                                (initialYPos + lineHeight * heightRatio).ToString() + " " + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;
                    }
                }
                // TEXT takes the rotation suffix, font face, size, start x and start y, then the
                // text itself, ending in CRLF. The data is inserted unchanged.
                formattedData.Append("TEXT" + rotVal + " " + fontFace + " " + fontSize.ToString()
                    + "  " + initialXPos.ToString() + " " + initialYPos.ToString() + " " + data + "\r\n");

                // The horizontal modes move currentXPos. The 90-degree modes move yPos instead and
                // copy the start x into xPos, which leaves currentXPos unchanged. Continuing the
                // earlier example, the unrotated run leaves currentXPos at 82, while Rotate180
                // from 10 would leave it at -62.
                switch (rotationMode)
                {
                    case "Rotate180":
                        currentXPos = initialXPos - (data.Length * totalCharWidth) * widthRatio;
                        break;

                    case "Left90":
                        xPos = initialXPos;
                        yPos = initialYPos - (data.Length * totalCharWidth) * widthRatio;
                        break;

                    case "Right90":
                        xPos = initialXPos;
                        yPos = initialYPos + (data.Length * totalCharWidth) * widthRatio;
                        break;

                    case "":
                        currentXPos = initialXPos + (data.Length * totalCharWidth) * widthRatio;
                        break;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Get actual values of the barcode and assign to
        /// actual variables.
        /// </summary>
        /// <param name="barcodeData">barcode data</param>
        /// <param name="objBarCodeSymbology">barcode symbology</param>
        /// <param name="height">height of barcode</param>
        /// <param name="width">width of barcode</param>
        /// <param name="textPosition">text position of barcode</param>
        private void BarcodeDetails(string barcodeData, BarCodeSymbology objBarCodeSymbology, int height, int width, BarCodeTextPosition textPosition)
        {
            try
            {
                int moduleWidth = width;
                int moduleHeight = height;
                // These factory arguments are the same on every call, so only the symbology, the
                // module width and height, and the data vary.
                int regressionType = 0;
                string previousData = String.Empty;
                bool barLengthAdjustment = false;
                bool fillBarcodeData = false;
                string data = barcodeData;
                BarCodeSymbology barcodeType = objBarCodeSymbology;

                // Matching on the upper-cased symbology name maps each listed name to the member
                // of that name. Any symbology not listed here falls to the default and is measured
                // as Code39.
                switch (barcodeType.ToString().ToUpper())
                {
                    case "CODABAR":
                        barcodeType = BarCodeSymbology.Codabar;
                        break;

                    case "CODE128":
                        barcodeType = BarCodeSymbology.Code128;
                        break;

                    case "CODE128PARSED":
                        barcodeType = BarCodeSymbology.Code128Parsed;
                        break;

                    case "CODE39":
                        barcodeType = BarCodeSymbology.Code39;
                        break;

                    case "CODE93":
                        barcodeType = BarCodeSymbology.Code93;
                        break;

                    case "EAN128":
                        barcodeType = BarCodeSymbology.Ean128;
                        break;

                    case "EAN13S":
                        barcodeType = BarCodeSymbology.Ean13S;
                        break;

                    case "EAN8S":
                        barcodeType = BarCodeSymbology.Ean8S;
                        break;

                    case "EANJAN8":
                        barcodeType = BarCodeSymbology.EanJan8;
                        break;

                    case "EANJAN13":
                        barcodeType = BarCodeSymbology.EanJan13;
                        break;

                    case "ITF":
                        barcodeType = BarCodeSymbology.Itf;
                        break;

                    case "MAXICODE":
                        barcodeType = BarCodeSymbology.Maxicode;
                        break;

                    case "GS1DATABAR":
                        barcodeType = BarCodeSymbology.Gs1DataBar;
                        break;

                    case "PDF417":
                        barcodeType = BarCodeSymbology.Pdf417;
                        break;

                    case "GS1DATABAREXPANDED":
                        barcodeType = BarCodeSymbology.Gs1DataBarExpanded;
                        break;

                    case "TF":
                        barcodeType = BarCodeSymbology.TF;
                        break;

                    case "UPCA":
                        barcodeType = BarCodeSymbology.Upca;
                        break;

                    case "UPCAS":
                        barcodeType = BarCodeSymbology.Upcas;
                        break;

                    case "UPCD1":
                        barcodeType = BarCodeSymbology.Upcd1;
                        break;

                    case "UPCD2":
                        barcodeType = BarCodeSymbology.Upcd2;
                        break;

                    case "UPCD3":
                        barcodeType = BarCodeSymbology.Upcd3;
                        break;

                    case "UPCD4":
                        barcodeType = BarCodeSymbology.Upcd4;
                        break;

                    case "UPCD5":
                        barcodeType = BarCodeSymbology.Upcd5;
                        break;

                    case "OCRA":
                        barcodeType = BarCodeSymbology.Ocra;
                        break;

                    case "OCRB":
                        barcodeType = BarCodeSymbology.Ocrb;
                        break;

                    case "UPCE":
                        barcodeType = BarCodeSymbology.Upce;
                        break;

                    case "UPCES":
                        barcodeType = BarCodeSymbology.Upces;
                        break;

                    default:
                        barcodeType = BarCodeSymbology.Code39;
                        break;
                }
                // The measurements from the factory's item are stored in fields rather than
                // returned, so callers read barcodeNarrowWidth, barcodeActualWidth and
                // barcodeActualHeight after this method finishes.
                IBarCodeItem barcodeItem = BarCodeFactory.createBarCode(barcodeType, moduleWidth, moduleHeight, data,
               regressionType, previousData, fillBarcodeData, barLengthAdjustment);
                // The narrow width is converted to text before it is stored, while the width and
                // height are stored as returned.
                barcodeNarrowWidth = barcodeItem.getNarrowWidth().ToString();
                barcodeActualWidth = barcodeItem.getActualBarCodeWidth();
                barcodeActualHeight = barcodeItem.getActualBarCodeHeight();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Produces the same ten-column XML as ConvertPageModeCollectionintoXML, except for bitmap
        /// rows. These carry only station, file name, width and alignment and leave FifthArg empty,
        /// so no image is loaded.
        /// </summary>
        private string GetPageModeCollection(PageModePrintCollection collection)
        {
            try
            {

                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataColumn dcOprnName = new DataColumn("OprnName", Type.GetType("System.String"));
                DataColumn dcFirstArg = new DataColumn("FirstArg", Type.GetType("System.String"));
                DataColumn dcSecondArg = new DataColumn("SecondArg", Type.GetType("System.String"));
                DataColumn dcThirdArg = new DataColumn("ThirdArg", Type.GetType("System.String"));
                DataColumn dcFourthArg = new DataColumn("FourthArg", Type.GetType("System.String"));
                DataColumn dcFifthArg = new DataColumn("FifthArg", Type.GetType("System.String"));
                DataColumn dcSixthArg = new DataColumn("SixthArg", Type.GetType("System.String"));
                DataColumn dcSeventhArg = new DataColumn("SeventhArg", Type.GetType("System.String"));
                DataColumn dcEighthArg = new DataColumn("EighthArg", Type.GetType("System.String"));
                DataColumn dcNinthArg = new DataColumn("NinthArg", Type.GetType("System.String"));

                dt.Columns.Add(dcOprnName);
                dt.Columns.Add(dcFirstArg);
                dt.Columns.Add(dcSecondArg);
                dt.Columns.Add(dcThirdArg);
                dt.Columns.Add(dcFourthArg);
                dt.Columns.Add(dcFifthArg);
                dt.Columns.Add(dcSixthArg);
                dt.Columns.Add(dcSeventhArg);
                dt.Columns.Add(dcEighthArg);
                dt.Columns.Add(dcNinthArg);


                for (int iterator = 0; iterator < collection.Count; iterator++)
                {
                    PrintOperation baseOperation = collection[iterator];
                    string strOprnType = baseOperation.ToString().Substring(baseOperation.ToString().LastIndexOf(".") + 1);

                    switch (strOprnType)
                    {
                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation objBarCode = (PrintBarCodeOperation)baseOperation;
                            DataRow drBarcodeRow = dt.NewRow();
                            drBarcodeRow[0] = "BARCODE";
                            drBarcodeRow[1] = objBarCode.Station.ToString();
                            drBarcodeRow[2] = objBarCode.Data.ToString();
                            drBarcodeRow[3] = objBarCode.Symbology.ToString();
                            drBarcodeRow[4] = objBarCode.Height.ToString();
                            drBarcodeRow[5] = objBarCode.Width.ToString();
                            drBarcodeRow[6] = objBarCode.Alignment.ToString();
                            drBarcodeRow[7] = objBarCode.TextPosition.ToString();
                            dt.Rows.Add(drBarcodeRow);
                            break;

                        case "PrintNormalOperation":
                            DataRow drPrintNormalRow = dt.NewRow();
                            PrintNormalOperation objPrintNormalOperation = (PrintNormalOperation)baseOperation;
                            drPrintNormalRow[0] = "NORMAL";
                            drPrintNormalRow[1] = objPrintNormalOperation.Station.ToString();
                            drPrintNormalRow[2] = objPrintNormalOperation.Data.ToString();
                            dt.Rows.Add(drPrintNormalRow);
                            break;

                        case "PrintBitmapOperation":
                            DataRow drBitmapRow = dt.NewRow();
                            PrintBitmapOperation objPrintBitmap = (PrintBitmapOperation)baseOperation;
                            drBitmapRow[0] = "BITMAP";
                            drBitmapRow[1] = objPrintBitmap.Station.ToString();
                            drBitmapRow[2] = objPrintBitmap.FileName.ToString();
                            drBitmapRow[3] = objPrintBitmap.Width.ToString();
                            drBitmapRow[4] = objPrintBitmap.Alignment.ToString();
                            // No LoadBitmap call is made here, so the file is not read during this
                            // conversion.
                            dt.Rows.Add(drBitmapRow);
                            break;
                    }
                }

                ds.Tables.Add(dt);

                return ds.GetXml();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Method which prints the data sent as parameter to printer
        /// currently interfaced
        /// </summary>
        /// <param name="data">Data to be printed</param>
        private void PrintDirectIOData(string data)
        {
            try
            {
                // prnStatus is cleared first, so an unmatched interfaceType leaves it at 0 rather
                // than at the previous result.
                prnStatus = 0;
                // objMutex is held for the whole transform, send and log, and the finally block
                // releases it.
                objMutex.WaitOne();

                // A trailing PRINT, in any letter case, gets a 0x01 marker, which the step below
                // turns into CRLF so the data ends with a line break. Example: "A@B", 0x01 and
                // "PRINT" become "AB", CRLF, "PRINT", CRLF.
                if (data.ToUpper().EndsWith("PRINT"))
                {
                    data += Convert.ToChar(0x01).ToString();
                }
                // Every '@' is removed, wherever it occurs in the data.
                data = data.Replace("@", string.Empty);
                // Every 0x01 becomes CRLF, including those the caller supplied and the one just
                // appended.
                data = data.Replace(Convert.ToChar(0x01).ToString(), "\r\n");
                switch (interfaceType.ToUpper())
                {
                    case "USB":
                        prnStatus = objUsbPortComm.SendDataToPrinter(data);
                        break;

                    case "SERIAL":
                        prnStatus = objSerialPortComm.SendDataToPrinter(data);
                        break;

                    case "BLUETOOTH":
                        prnStatus = objBlueToothComm.SendDataToPrinter(data);
                        break;

                    // WIFI and ETHERNET share objEthernetComm, because OpenPrinter builds the same
                    // EthernetComm for both.
                    case "WIFI":
                        prnStatus = objEthernetComm.SendDataToPrinter(data);
                        break;

                    case "ETHERNET":
                        prnStatus = objEthernetComm.SendDataToPrinter(data);
                        break;

                    case "PARALLEL":
                        prnStatus = objParallelInterface.SendDataToPrinter(data);
                        break;

                    case "FILE":
                        prnStatus = objFileInterface.SendDataToPrinter(data);
                        break;
                }
                // The logged text is the transformed data that was sent, not the caller's
                // original.
                LogInfo("Print DirectIO Code:", data.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Because the release is in finally, the mutex is freed even when a send or the
                // log call throws.
                objMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Method which prints the data sent as parameter to printer
        /// currently interfaced
        /// </summary>
        /// <param name="data">Data to be printed</param>
        private void PrintData(string data)
        {
            try
            {
                // Sends the data unchanged, unlike PrintDirectIOData, which strips '@' and
                // rewrites 0x01. The send result stays in prnStatus, and no error is raised here
                // for a negative value. An unknown interfaceType sends nothing and leaves
                // prnStatus at 0.
                prnStatus = 0;
                objMutex.WaitOne();
                switch (interfaceType.ToUpper())
                {
                    case "USB":
                        prnStatus = objUsbPortComm.SendDataToPrinter(data);
                        break;

                    case "SERIAL":
                        prnStatus = objSerialPortComm.SendDataToPrinter(data);
                        break;

                    case "BLUETOOTH":
                        prnStatus = objBlueToothComm.SendDataToPrinter(data);
                        break;

                    case "WIFI":
                        prnStatus = objEthernetComm.SendDataToPrinter(data);
                        break;

                    case "ETHERNET":
                        prnStatus = objEthernetComm.SendDataToPrinter(data);
                        break;

                    case "PARALLEL":
                        prnStatus = objParallelInterface.SendDataToPrinter(data);
                        break;

                    case "FILE":
                        prnStatus = objFileInterface.SendDataToPrinter(data);
                        break;

                }
                // The log entry is written inside the mutex, after the send, even when the send
                // reported a failure.
                LogInfo("Print Data:", data.ToString());

            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                objMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Method which returns the status information of printer
        /// interfaced through USB port
        /// </summary>
        private int GetPrinterStatusUSB()
        {
            try
            {
                int printerStatus = 0;
                // Any interface other than USB returns 0 without touching a connection. The
                // comparison is case-insensitive through ToUpper.
                if (interfaceType.ToUpper() == "USB")
                {
                    printerStatus = objUsbPortComm.GetStatus();
                }

                return printerStatus;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Method which returns the status information of printer
        /// currently interfaced
        /// </summary>
        private byte[] GetPrinterStatusNew(byte[] data)
        {
            try
            {
                // The reply buffer is a fixed 100 bytes and is passed by ref to the receiver. A
                // read is attempted only when the send returns 0, and failures are not reported.
                // After a failed send, or for an unknown interfaceType, the caller gets the buffer
                // as allocated, all zeros.
                byte[] bytePrinterStatus = new byte[100];
                switch (interfaceType.ToUpper())
                {
                    case "USB":
                        // A send result of 0 counts as success, and any other value skips the
                        // read.
                        if (objUsbPortComm.SendByteDataToPrinter(data) == 0)
                        {
                            objUsbPortComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "SERIAL":
                        if (objSerialPortComm.SendByteDataToPrinter(data) == 0)
                        {
                            objSerialPortComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "BLUETOOTH":
                        if (objBlueToothComm.SendByteDataToPrinter(data) == 0)
                        {
                            objBlueToothComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "WIFI":
                        if (objEthernetComm.SendByteDataToPrinter(data) == 0)
                        {
                            objEthernetComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "ETHERNET":
                        if (objEthernetComm.SendByteDataToPrinter(data) == 0)
                        {
                            objEthernetComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "PARALLEL":
                        if (objParallelInterface.SendByteDataToPrinter(data) == 0)
                        {
                            objParallelInterface.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "FILE":
                        if (objFileInterface.SendByteDataToPrinter(data) == 0)
                        {
                            objFileInterface.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;
                }
                return bytePrinterStatus;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Method which returns the status information of printer
        /// currently interfaced and raises an error on failure
        /// </summary>
        private byte[] GetPrinterStatus(byte[] data)
        {
            try
            {
                // Both statuses start at 0, so a failed send leaves recvStatus at 0 and only the
                // send error is raised. An unknown interfaceType raises nothing and returns the
                // zero-filled buffer.
                int sendStatus = 0;
                int recvStatus = 0;
                byte[] bytePrinterStatus = new byte[100];
                switch (interfaceType.ToUpper())
                {
                    case "USB":
                        sendStatus = objUsbPortComm.SendByteDataToPrinter(data);
                        if (sendStatus == 0)
                        {
                            recvStatus = objUsbPortComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "SERIAL":
                        sendStatus = objSerialPortComm.SendByteDataToPrinter(data);
                        if (sendStatus == 0)
                        {
                            recvStatus = objSerialPortComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "BLUETOOTH":
                        sendStatus = objBlueToothComm.SendByteDataToPrinter(data);
                        if (sendStatus == 0)
                        {
                            recvStatus = objBlueToothComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "WIFI":
                        sendStatus = objEthernetComm.SendByteDataToPrinter(data);
                        if (sendStatus == 0)
                        {
                            recvStatus = objEthernetComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "ETHERNET":
                        sendStatus = objEthernetComm.SendByteDataToPrinter(data);
                        if (sendStatus == 0)
                        {
                            recvStatus = objEthernetComm.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "PARALLEL":
                        sendStatus = objParallelInterface.SendByteDataToPrinter(data);
                        if (sendStatus == 0)
                        {
                            recvStatus = objParallelInterface.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;

                    case "FILE":
                        sendStatus = objFileInterface.SendByteDataToPrinter(data);
                        if (sendStatus == 0)
                        {
                            recvStatus = objFileInterface.RecvByteDataFromPrinter(ref bytePrinterStatus);
                        }
                        break;
                }
                // Only negative values count as failures, and the send status is checked before
                // the receive status.
                if (sendStatus < 0)
                {
                    RaiseErrorMsg(sendStatus);
                }
                if (recvStatus < 0)
                {
                    RaiseErrorMsg(recvStatus);
                }
                return bytePrinterStatus;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Method which returns the decimal to other base conversion
        /// i.e (PrintArea = 576 in base 16 returns 240)
        /// </summary>
        /// <param name="iDec">Decimal value</param>
        /// <param name="numbase">Number base</param>
        /// <returns></returns>
        private string DecimalToBase(int iDec, int numbase)
        {
            try
            {
                // Digits 10 to 15 are written as A to F through index[digit % 10], so numbase must
                // be between 2 and 16. A digit of 16 or more would index past F.
                char[] index = { 'A', 'B', 'C', 'D', 'E', 'F' };

                string sRet = string.Empty;
                int[] buffer = new int[32]; // This used to store other base equivalents of decimal number

                // Remainders are stored from the right end of the 32-slot buffer, least
                // significant first, so the buffer reads most significant first. Thirty-two slots
                // cover any positive int even in base 2.
                int i = 32;

                // Example: 255 in base 16 gives remainder 15 and quotient 15, then remainder 15
                // and quotient 0. The last two slots hold 15 and 15, which are written as FF.
                while (iDec > 0)
                {
                    int rem = iDec % numbase;
                    iDec /= numbase;
                    buffer[--i] = rem;
                }

                // All 32 slots are written, leading zeros included, and the zeros are trimmed
                // afterwards.
                for (int j = 0; j < buffer.Length; j++)
                {
                    if ((int)(buffer.GetValue(j)) >= 10)
                    {
                        sRet += index[(int)buffer.GetValue(j) % 10];
                    }
                    else
                    {
                        sRet += buffer.GetValue(j).ToString();
                    }
                }
                // Because leading zeros are trimmed, a zero or negative iDec, for which the loop
                // never runs, returns an empty string rather than "0".
                sRet = sRet.TrimStart(new Char[] { '0' });
                return sRet;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void EstablishCommunication()
        {
            try
            {
                // Opens the configured connection and turns a negative status into an error
                // through RaiseErrorMsg. Zero and positive results pass silently and remain in
                // prnStatus.
                prnStatus = OpenPrinter();
                if (prnStatus < 0)
                {
                    RaiseErrorMsg(prnStatus);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Method which opens the printer with the 
        /// prior information from deviceinfo
        /// </summary>
        /// <returns>error/success status</returns>
        private int OpenPrinter()
        {
            try
            {
                // USB, serial, Bluetooth and network branches first close any existing connection
                // of that kind, then create and open a new one. The parallel and file branches
                // create a new object without closing the old one. An unknown interfaceType
                // changes nothing and returns whatever prnStatus already held.
                switch (interfaceType.ToUpper())
                {
                    case "USB":
                        if (objUsbPortComm != null)
                        {
                            objUsbPortComm.ClosePrinter();
                        }
                        // A fresh USBPortComm is created on every call, even when an older one was
                        // just closed.
                        objUsbPortComm = new USBPortComm();
                        // USB opens by DevicePath with true as the second argument, while the
                        // serial, Bluetooth and network links pass portName with false.
                        prnStatus = objUsbPortComm.OpenPrinter(this.DevicePath, true);
                        break;

                    case "SERIAL":
                        if (objSerialPortComm != null)
                        {
                            objSerialPortComm.ClosePrinter();
                        }
                        objSerialPortComm = new SerialPortComm();
                        prnStatus = objSerialPortComm.OpenPrinter(portName, false);
                        // Serial and Bluetooth apply the line settings after the open call,
                        // whatever status it returned.
                        objSerialPortComm.InitSettings((int)baudRate, dataBits, parity, stopBits, (int)timeout, (int)flowControl);
                        break;

                    case "BLUETOOTH":
                        if (objBlueToothComm != null)
                        {
                            objBlueToothComm.ClosePrinter();
                        }
                        objBlueToothComm = new BlueToothComm();
                        prnStatus = objBlueToothComm.OpenPrinter(portName, false);
                        objBlueToothComm.InitSettings((int)baudRate, dataBits, parity, stopBits, (int)timeout, (int)flowControl);
                        break;

                    case "WIFI":
                        if (objEthernetComm != null)
                        {
                            objEthernetComm.ClosePrinter();
                        }
                        // The port number goes to the constructor and portName goes to
                        // OpenPrinter. WIFI and ETHERNET share this code and the objEthernetComm
                        // field.
                        objEthernetComm = new EthernetComm(portno);
                        prnStatus = objEthernetComm.OpenPrinter(portName, false);
                        break;

                    case "ETHERNET":
                        if (objEthernetComm != null)
                        {
                            objEthernetComm.ClosePrinter();
                        }
                        objEthernetComm = new EthernetComm(portno);
                        prnStatus = objEthernetComm.OpenPrinter(portName, false);
                        break;

                    case "PARALLEL":
                        // Parallel settings come from configuration properties rather than fields,
                        // and the buffer size is applied before opening. Convert.ToInt32 throws if
                        // OutBufferSize is not numeric and gives 0 if it is null.
                        int outBufferSize = Convert.ToInt32(GetConfigurationProperty("OutBufferSize"));
                        objParallelInterface = new ParallelPortComm();
                        objParallelInterface.InitSettings(outBufferSize);
                        prnStatus = objParallelInterface.OpenPrinter(GetConfigurationProperty("PortName"), true);
                        break;

                    case "FILE":
                        objFileInterface = new FILEPortComm();
                        // The file interface also reads its target from the PortName configuration
                        // property, not from the portName field.
                        prnStatus = objFileInterface.OpenPrinter(GetConfigurationProperty("PortName"), true);
                        break;
                }

                // The status is both stored in prnStatus and returned, and EstablishCommunication
                // checks the returned value.
                return prnStatus;

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void Log(string logData)
        {
            // The comparison is exact, so only the upper-case value OFF turns logging off.
            if (LogSwitch == "OFF")
            {
                return;
            }

            StreamWriter FileWriter = null;

            try
            {
                // The log file is opened in append mode on every call and closed before returning,
                // so each entry is flushed right away.
                FileWriter = new StreamWriter(logFile, true);
                string logStr = string.Empty;

                DateTime now = DateTime.Now;
                // Timestamp parts are written without zero padding, as day/month/year, then
                // hours:minutes:seconds:milliseconds, so 7 seconds appears as 7, not 07.
                logStr += "[CPCLSO - " + now.Day + "/" + now.Month + "/" + now.Year + " - " +
                    now.Hour + ":" + now.Minute + ":" + now.Second + ":" + now.Millisecond + "]";

                FileWriter.WriteLine(logStr);
                FileWriter.WriteLine(logData);
                FileWriter.WriteLine("---------------------------------------------");
                FileWriter.Close();
            }
            catch { }
            finally
            {
                // The empty catch keeps any logging exception from reaching the caller. Closing
                // again here is harmless, because StreamWriter allows Close to be called
                // repeatedly.
                if (FileWriter != null)
                {
                    FileWriter.Close();
                    FileWriter = null;
                }
            }
        }
        #endregion
    }
}
