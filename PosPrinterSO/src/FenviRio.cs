/*
 * Converts POS for .NET print operation collections into printer command text and sends it,
 * through three entry points: transaction printing, rotated printing and page-mode printing. Each
 * entry point checks that the printer is online and issues a form feed when a non-continuous label
 * length has changed. It then makes two passes over the collection. The first pass only validates:
 * rotation limits for barcodes and bitmaps, and escape sequences in text. The second pass formats
 * each operation into the shared formattedData buffer, which is then wrapped in a header, followed
 * by FORM for non-continuous media and PRINT, and handed to PrintData. The transaction path passes
 * nested page-mode and rotate collections to the other two entry points, flushing its own buffer
 * first because those replace formattedData; rotationMode is another field shared with the
 * formatting helpers.
 */
using System;
using System.Text;
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;

namespace PosPrinterSO
{
    public partial class FenviRio : PosPrinterBase
    {
        /// <summary>
        /// When supported, this property returns summary information about the result
        /// of automated health monitoring performed by the device.
        /// </summary>
        public override string CheckHealthText
        {
            get
            {
                // VerifyState is called with both its claimed and enabled requirements off, so the
                // text held in MyHealthText can be read without claiming or enabling the device.
                VerifyState(false, false);
                return MyHealthText;
            }
        }

        /// <summary>
        /// Prints a transaction collection in order. Barcodes, text and bitmaps accumulate in
        /// formattedData, and mark feeds are sent at once. Nested page-mode or rotate collections
        /// are printed by PageModePrintImpl or RotatePrintImpl after the buffer so far has been
        /// sent. Whatever remains buffered is sent as one form at the end, and an empty
        /// PrintResults is returned.
        /// </summary>
        protected override PrintResults TransactionPrintImpl(PrintOperationCollection collection)
        {
            // Any exception, including the PosControlException from the checks below, reaches the
            // caller after whatever PrintData had already sent, such as a flushed buffer before a
            // nested collection.
            try
            {
                // Checked before anything else, so an offline printer gets neither a form feed nor
                // output.
                if (PowerState != PowerState.Online)
                {
                    throw new PosControlException("Printer not connected", ErrorCode.Illegal);
                }

                // Only for non-continuous media. labelLengthChk remembers the label length of the
                // last form feed, and it is updated before FormFeed. A later call with the same
                // length, say 600 again, skips the feed, while a change from 600 to 400 triggers
                // exactly one feed.
                if (!isContinuous)
                {
                    if (labelLength != labelLengthChk)
                    {
                        labelLengthChk = labelLength;
                        FormFeed();
                    }
                }

                PrintResults ret = new PrintResults();
                formattedData = new StringBuilder();
                // When PMEnabled, the collection is first converted to XML. If ConnectRemoteServer
                // returns true and the XML is not empty, the method returns at once and nothing is
                // formatted or sent through PrintData; otherwise normal printing continues.
                if (PMEnabled)
                {
                    string xmlData = ConvertTransactionModeCollectionintoXML(collection);
                    if (ConnectRemoteServer() && xmlData.Length > 0)
                    {
                        return ret;
                    }
                }
                // First pass only validates, so an unsupported rotation throws before any of this
                // collection's content is buffered. The checks depend on order because each text
                // operation updates rotationMode: a text operation rotated Right90 followed by a
                // barcode throws, while the same barcode placed first does not, unless
                // rotationMode still held Right90 from an earlier call.
                for (int i = 0; i < collection.Count; i++)
                {
                    PrintOperation printOp = collection[i];

                    // The operation kind is the text after the last dot of ToString(), matched
                    // against class names. Kinds with no case here, such as page-mode, rotate,
                    // mark-feed and cut operations, pass this pass unchecked.
                    string operClass = printOp.ToString().Substring(printOp.ToString().LastIndexOf(".") + 1);
                    switch (operClass)
                    {
                        case "PrintBarCodeOperation":
                            if (this.rotationMode == "Right90")
                            {
                                throw new PosControlException("Barcode rotation not supported under mode " + this.rotationMode, ErrorCode.Illegal);
                            }
                            break;
                        case "PrintNormalOperation":
                            PrintNormalOperation normalPrintOp = (PrintNormalOperation)printOp;
                            if (normalPrintOp.Rotation == RotationType.Rotate180)
                            {
                                rotationMode = "Rotate180";
                            }
                            else
                            {
                                // Left90 and Right90 map to their names, and any other rotation
                                // clears rotationMode. Later barcodes and bitmaps in this pass are
                                // therefore checked against the most recent text rotation.
                                rotationMode = normalPrintOp.Rotation == RotationType.Left90 ? "Left90" : (normalPrintOp.Rotation == RotationType.Right90 ? "Right90" : string.Empty);
                            }
                            // CheckEscapeSequence runs for the receipt station with the
                            // rotationMode just set, so it sees the rotation of this text.
                            this.CheckEscapeSequence(PrinterStation.Receipt, normalPrintOp.Data);
                            break;
                        case "PrintBitmapOperation":
                            if (this.rotationMode == "Left90" || this.rotationMode == "Right90")
                            {
                                throw new PosControlException("Bitmap rotation not supported", ErrorCode.Illegal);
                            }
                            break;
                        default:
                            break;
                    }
                }
                LogInfo("Transaction Print Started", string.Empty);
                // bitmapData serves as scratch space, first for a mark feed's command and then for
                // the final form.
                StringBuilder bitmapData = new StringBuilder();
                StringBuilder inputData = new StringBuilder();
                #region    handling bitmap and barcode

                // Second pass formats the operations in order. rotationMode is recomputed here
                // from each text operation's own state rather than kept from the first pass.
                for (int i = 0; i < collection.Count; i++)
                {
                    PrintOperation printOp = collection[i];

                    string operClass = printOp.ToString().Substring(printOp.ToString().LastIndexOf(".") + 1);
                    switch (operClass)
                    {
                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation operBarCode = (PrintBarCodeOperation)printOp;
                            // Barcodes are formatted in line layout ("LINE") and appended to the
                            // buffer, not sent yet. inputData only carries the parameters for the
                            // log entry.
                            StringBuilder strBarcode = BarcodeDataForm(operBarCode.Data,
                                                                       operBarCode.Symbology,
                                                                       operBarCode.Height,
                                                                       operBarCode.Width,
                                                                       operBarCode.Alignment,
                                                                       operBarCode.TextPosition, "LINE");
                            inputData = new StringBuilder();
                            inputData.Append("Data:" + operBarCode.Data); inputData.Append("\r\n");
                            inputData.Append("Alignment:" + operBarCode.Alignment.ToString()); inputData.Append("\r\n");
                            inputData.Append("TextPosition:" + operBarCode.TextPosition.ToString()); inputData.Append("\r\n");
                            inputData.Append("Height:" + operBarCode.Height.ToString()); inputData.Append("\r\n");
                            inputData.Append("Width:" + operBarCode.Width.ToString()); inputData.Append("\r\n");
                            LogInfo("Barcode Input Data ", inputData.ToString());
                            formattedData.Append(strBarcode.ToString());
                            break;

                        case "PrintNormalOperation":
                            PrintNormalOperation normalPrintOper = (PrintNormalOperation)printOp;
                            // Only receipt-station text whose RecRotationMode includes the
                            // Rotate180 flag is printed upside down. The test is a bit mask, so
                            // Rotate180 combined with other flags still counts. All other text,
                            // including Left90 and Right90, is formatted unrotated here.
                            if (normalPrintOper.Station == PrinterStation.Receipt && ((normalPrintOper.State.RecRotationMode) & RotationType.Rotate180) == RotationType.Rotate180)
                            {
                                rotationMode = "Rotate180";
                            }
                            else
                            {
                                rotationMode = string.Empty;
                            }
                            inputData = new StringBuilder();
                            // PrintWithNormalMode formats the text in transaction layout into the
                            // shared buffer.
                            PrintWithNormalMode(normalPrintOper.Data,"TRANSACTION");
                            // The GetMag output is appended only when the buffer holds something.
                            // A collection whose text produced nothing therefore keeps an empty
                            // buffer, and no form is sent for it at the end.
                            if (formattedData.Length > 0)
                            {
                                formattedData.Append(GetMag(currFontFace, 1, 1));
                            }
                            LogInfo("PrintNormal's Input:", normalPrintOper.Data);
                            // ResetToDefaultTransaction runs after every text operation so the
                            // next operation starts from the transaction defaults.
                            ResetToDefaultTransaction();
                            break;

                        case "PrintBitmapOperation":
                            PrintBitmapOperation printBitmapOper = (PrintBitmapOperation)printOp;
                            // Bitmaps are formatted by PrintBitmap from file name and alignment
                            // only; the Width is logged but not passed on.
                            string printBitmapData = PrintBitmap(printBitmapOper.FileName, printBitmapOper.Alignment);
                            inputData = new StringBuilder();
                            inputData.Append("FileName:" + printBitmapOper.FileName); inputData.Append("\r\n");
                            inputData.Append("Alignment:" + printBitmapOper.Alignment.ToString()); inputData.Append("\r\n");
                            inputData.Append("Width:" + printBitmapOper.Width); inputData.Append("\r\n");
                            formattedData.Append(printBitmapData.ToString());
                            LogInfo("PrintBitmap's input:", inputData.ToString());
                            break;

                        // PageModePrintImpl starts a new formattedData, so anything this
                        // transaction has buffered is first sent as its own form: header, data,
                        // FORM for non-continuous media, then PRINT. This keeps output in
                        // collection order and stops the buffered content from being dropped.
                        case "PageModePrintOperation":
                            PageModePrintOperation pageModeOp = (PageModePrintOperation)printOp;
                            if (this.formattedData.Length > 0)
                            {
                                StringBuilder transFormHeader = FormHeaderCommand();
                                transFormHeader.Append(formattedData.ToString());

                                if (!isContinuous)
                                {
                                    transFormHeader.Append("FORM\r\n");
                                }
                                transFormHeader.Append("PRINT\r\n");
                                PrintData(transFormHeader.ToString());
                            }
                            // ResetToDefault runs whether or not anything was flushed, before the
                            // nested call sets up its own state.
                            this.ResetToDefault();
                            // On return, formattedData is a fresh empty builder, so later
                            // operations of this transaction begin a new form.
                            PageModePrintImpl(pageModeOp.Collection);
                            break;

                        // Uses the same flush-then-delegate order as page mode, because
                        // RotatePrintImpl also replaces formattedData and clears rotationMode when
                        // it finishes.
                        case "RotatePrintOperation":
                            RotatePrintOperation rotateOp = (RotatePrintOperation)printOp;
                            if (this.formattedData.Length > 0)
                            {
                                StringBuilder transFormHeader = FormHeaderCommand();
                                transFormHeader.Append(formattedData.ToString());

                                if (!isContinuous)
                                {
                                    transFormHeader.Append("FORM\r\n");
                                }
                                transFormHeader.Append("PRINT\r\n");
                                PrintData(transFormHeader.ToString());
                            }
                            this.ResetToDefault();
                            this.RotatePrintImpl(rotateOp.Collection);
                            break;

                        case "MarkFeedOperation":
                            // A mark feed is sent immediately as its own form, with a header and
                            // PRINT but no FORM for either media type. Content buffered before it
                            // stays in formattedData and is sent later, after the feed.
                            MarkFeedOperation markedOp = (MarkFeedOperation)printOp;
                            var dataToFeed = FormDataMarkFeed(markedOp.Type);
                            bitmapData = dataToFeed;
                            inputData = new StringBuilder();
                            inputData.Append("Mark Feed Type" + markedOp.Type.ToString());
                            StringBuilder strFormHeader = FormHeaderCommand();
                            strFormHeader.Append(bitmapData.ToString());
                            strFormHeader.Append("PRINT\r\n");

                            LogInfo("Mark Feed Input:", inputData.ToString());
                            PrintData(strFormHeader.ToString());
                            this.ResetToDefault();
                            break;
                        case "CutPaperOperation":
                            // The cut goes into the form being built, after the text before it.
                            this.CutPaperImpl(((CutPaperOperation)printOp).Percentage);
                            break;
                        default:
                            break;

                    }
                }

                #endregion

                // Final send: the FormHeaderCommand header, the buffered data, FORM only for
                // non-continuous media, then PRINT. With an empty buffer nothing is sent, for
                // example when the collection holds only mark feeds or nested collections.
                if (this.formattedData.Length > 0)
                {
                    bitmapData = FormHeaderCommand();
                    bitmapData.Append(formattedData.ToString());

                    if (!isContinuous)
                    {
                        bitmapData.Append("FORM\r\n");
                    }
                    bitmapData.Append("PRINT\r\n");
                    PrintData(bitmapData.ToString());
                }
                // The buffer and defaults are reset so the next call starts empty. rotationMode is
                // not cleared here and keeps the value set by the last text operation.
                this.formattedData = new StringBuilder();
                this.ResetToDefault();
                LogInfo("Transaction Print End", string.Empty);

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints a rotated collection. rotationMode and the start position come from
        /// collection.Rotation, and text, barcodes and bitmaps are buffered in order and sent as
        /// one form. TransactionPrintImpl also calls this for nested rotate operations. Returns an
        /// empty PrintResults.
        /// </summary>
        protected override PrintResults RotatePrintImpl(RotatePrintCollection collection)
        {
            try
            {
                PrintResults rotateRet = new PrintResults();
                // Uses the same online check followed by the labelLengthChk form-feed rule as the
                // transaction path.
                if (this.PowerState != PowerState.Online)
                {
                    throw new PosControlException("Printer not connected", ErrorCode.Illegal);
                }
                if (!this.isContinuous && this.labelLength != this.labelLengthChk)
                {
                    this.labelLengthChk = this.labelLength;
                    this.FormFeed();
                }

                ResetToDefault();

                PrintOperation pOpt = null;
                formattedData = new StringBuilder();
                StringBuilder inputData = new StringBuilder();

                LogInfo("Rotate Print Operation Started", string.Empty);

                // Left90 starts at the default X and puts Y near the far end of the label. With
                // labelLength 600 and xPosDefault 20, currentXPos becomes 20 and yPos becomes 580.
                if (collection.Rotation.ToString() == "Left90")
                {
                    rotationMode = "Left90";
                    currentXPos = this.xPosDefault;
                    yPos = labelLength - xPosDefault;
                }
                // Right90 starts X at pageWidth minus xPosDefault (800 - 20 = 780) and leaves yPos
                // unchanged. Any other rotation sets neither rotationMode nor the positions.
                if (collection.Rotation.ToString() == "Right90")
                {
                    rotationMode = "Right90";
                    currentXPos = this.pageWidth - xPosDefault;
                }

                #region Check for barcode rotation

                // The validation pass tests against the collection's own rotation. Barcodes are
                // refused under Right90, bitmaps under Left90 and Right90, and text is only
                // checked for escape sequences. Any throw happens before this collection has
                // buffered or sent anything.
                for (int i = 0; i < collection.Count; i++)
                {
                    pOpt = (PrintOperation)collection[i];

                    string strOpration = pOpt.ToString().Substring(pOpt.ToString().LastIndexOf(".") + 1);
                    switch (strOpration)
                    {
                        case "PrintBarCodeOperation":
                            if (collection.Rotation.ToString() == "Right90")
                            {
                                throw new PosControlException("Barcode rotation not supported under mode " + rotationMode, ErrorCode.Illegal);
                            }
                            break;

                        case "PrintNormalOperation":
                            PrintNormalOperation printText = (PrintNormalOperation)pOpt;
                            this.CheckEscapeSequence(PrinterStation.Receipt, printText.Data);
                            break;

                        case "PrintBitmapOperation":
                            if (collection.Rotation.ToString() == "Left90" || collection.Rotation.ToString() == "Right90")
                            {
                                throw new PosControlException("Bitmap rotation not supported", ErrorCode.Illegal);
                            }
                            break;

                        default:
                            break;
                    }

                }
                #endregion
                // Second pass formats each operation in collection order into formattedData.
                for (int i = 0; i < collection.Count; i++)
                {
                    pOpt = (PrintOperation)collection[i];

                    string strOpration = pOpt.ToString().Substring(pOpt.ToString().LastIndexOf(".") + 1);
                    switch (strOpration)
                    {
                        #region barcode opertion case
                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation pBarCodeOpt = (PrintBarCodeOperation)pOpt;
                            // Barcodes use line layout here as well and are buffered rather than
                            // sent.
                            StringBuilder barCodeNew = BarcodeDataForm(pBarCodeOpt.Data, pBarCodeOpt.Symbology, pBarCodeOpt.Height,
                                pBarCodeOpt.Width, pBarCodeOpt.Alignment, pBarCodeOpt.TextPosition, "LINE");
                            this.formattedData.Append(barCodeNew.ToString());
                            inputData = new StringBuilder();
                            inputData.Append("Data:" + pBarCodeOpt.Data); inputData.Append("\r\n");
                            inputData.Append("Alignment:" + pBarCodeOpt.Alignment.ToString()); inputData.Append("\r\n");
                            inputData.Append("TextPosition:" + pBarCodeOpt.TextPosition.ToString()); inputData.Append("\r\n");
                            inputData.Append("Height:" + pBarCodeOpt.Height.ToString()); inputData.Append("\r\n");
                            inputData.Append("Width:" + pBarCodeOpt.Width.ToString()); inputData.Append("\r\n");
                            LogInfo("Print Barcode Input:", inputData.ToString());

                            break;
                        #endregion

                        #region print noarml opeartion case
                        case "PrintNormalOperation":
                            PrintNormalOperation pNormal = (PrintNormalOperation)pOpt;
                            LogInfo("Print Normal's Input data:", pNormal.Data);
                            // Text is formatted in line layout. Unlike the transaction path, the
                            // GetMag output follows every text block unconditionally, and
                            // ResetToDefaultRotate then prepares the next operation.
                            PrintWithNormalMode(pNormal.Data, "LINE");
                            formattedData.Append(GetMag(currFontFace,1,1));
                            ResetToDefaultRotate();
                            break;
                        #endregion
                        case "PrintBitmapOperation":
                            PrintBitmapOperation pBitmap = (PrintBitmapOperation)pOpt;
                            // Bitmaps are added to formattedData in their place, as in a
                            // transaction. Only bitmaps with no rotation get this far.
                            this.formattedData.Append(PrintBitmap(pBitmap.FileName, pBitmap.Alignment));
                            break;

                        default:
                            break;

                    }
                }
                // Sent as one form only if something was buffered: header, data, FORM for
                // non-continuous media, then PRINT.
                if (formattedData.Length > 0)
                {
                    StringBuilder barCodeIni = this.FormHeaderCommand();
                    barCodeIni.Append(formattedData.ToString());
                    if (!this.isContinuous)
                    {
                        barCodeIni.Append("FORM\r\n");
                    }
                    barCodeIni.Append("PRINT\r\n");
                    PrintData(barCodeIni.ToString());

                }
                LogInfo("Rotate Print Operation End", string.Empty);
                // The buffer and rotationMode are cleared so that a following call, or the rest of
                // a calling transaction, does not inherit this rotation.
                this.ResetToDefault();
                formattedData = new StringBuilder();
                rotationMode = string.Empty;
                return rotateRet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints a page-mode collection. Each operation's State supplies its own page area and
        /// direction, which set pgXPos, pgYPos, pgWidth, pgHeight and the print position before the
        /// operation is formatted in page layout. Everything is sent as one form under the
        /// page-mode header. TransactionPrintImpl also calls this for nested page-mode operations.
        /// Returns an empty PrintResults.
        /// </summary>
        protected override PrintResults PageModePrintImpl(PageModePrintCollection collection)
        {
            try
            {
                PrintResults ret = new PrintResults();

                if (this.PowerState != PowerState.Online)
                {
                    throw new PosControlException("Printer not connected", ErrorCode.Illegal);
                }
                if (!this.isContinuous && this.labelLength != this.labelLengthChk)
                {
                    this.labelLengthChk = this.labelLength;
                    this.FormFeed();
                }
                ResetToDefault();
                // Start positions come from the PageModeHorizontalPosition and
                // PageModeVerticalPosition properties before any operation's own area is read.
                this.xPos = PageModeHorizontalPosition;
                this.yPos = PageModeVerticalPosition;
                this.currentXPos = xPos;
                // As in the transaction path, a true ConnectRemoteServer with non-empty XML ends
                // the call here with no local output.
                if (PMEnabled)
                {
                    string xmlData = ConvertPageModeCollectionintoXML(collection);
                    if (ConnectRemoteServer() && xmlData.Length > 0)
                    {
                        return ret;
                    }
                }
                this.formattedData = new StringBuilder();
                PrintOperation pOpt = null;

                #region Check for rotation

                // Validation pass: barcodes are refused under Rotate180 and Right90 (Left90 is
                // allowed), and bitmaps under any rotation. The buffer is cleared before the
                // throw.
                for (int i = 0; i < collection.Count; i++)
                {
                    pOpt = collection[i];

                    string strOpration = pOpt.ToString().Substring(pOpt.ToString().LastIndexOf(".") + 1);
                    switch (strOpration)
                    {
                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation checkBarCode = (PrintBarCodeOperation)pOpt;
                            if (checkBarCode.State.PageModePrintDirection == PageModePrintDirection.Rotate180 ||
                                checkBarCode.State.PageModePrintDirection == PageModePrintDirection.Right90)
                            {
                                this.formattedData = new StringBuilder();
                                throw new PosControlException("Barcode rotation not supported under mode " + PageModePrintDirection.ToString(), ErrorCode.Illegal);
                            }
                            break;

                        case "PrintNormalOperation":
                            PrintNormalOperation checkNormal = (PrintNormalOperation)pOpt;
                            // rotationMode is set only for the escape-sequence check and cleared
                            // immediately afterwards, so this check leaves no rotation behind for
                            // the formatting pass.
                            if (checkNormal.State.PageModePrintDirection == PageModePrintDirection.Rotate180)
                            {
                                rotationMode = "Rotate180";
                            }
                            else if (checkNormal.State.PageModePrintDirection == PageModePrintDirection.Left90)
                            {
                                rotationMode = "Left90";
                            }
                            else if (checkNormal.State.PageModePrintDirection == PageModePrintDirection.Right90)
                            {
                                rotationMode = "Right90";
                            }
                            else
                            {
                                rotationMode = string.Empty;
                            }
                            this.CheckEscapeSequence(PrinterStation.Receipt, checkNormal.Data);
                            rotationMode = string.Empty;
                            break;

                        case "PrintBitmapOperation":
                            PrintBitmapOperation checkBitmap = (PrintBitmapOperation)pOpt;
                            if (checkBitmap.State.PageModePrintDirection == PageModePrintDirection.Rotate180 ||
                                checkBitmap.State.PageModePrintDirection == PageModePrintDirection.Right90 ||
                                checkBitmap.State.PageModePrintDirection == PageModePrintDirection.Left90)
                            {
                                this.formattedData = new StringBuilder();
                                throw new PosControlException("Bitmap rotation not supported", ErrorCode.Illegal);
                            }
                            break;

                        default:
                            break;
                    }
                }
                #endregion

                // firstTime means nothing has been placed yet. An unrotated text operation reads
                // its vertical position from State only while this is true, and barcodes and
                // bitmaps clear it as well.
                bool firstTime = true;
                LogInfo("Page Mode Print Operation Started", string.Empty);
                for (int i = 0; i < collection.Count; i++)
                {
                    pOpt = collection[i];

                    string strOpration = pOpt.ToString().Substring(pOpt.ToString().LastIndexOf(".") + 1);
                    switch (strOpration)
                    {
                        case "PrintBarCodeOperation":
                            PrintBarCodeOperation printBarCode = (PrintBarCodeOperation)pOpt;
                            // Each barcode takes its page area from its own State and is formatted
                            // in page layout under its direction's rotationMode. That mode is
                            // cleared afterwards, so a following rotated text operation sees a
                            // change of mode and repositions.
                            this.pgWidth = printBarCode.State.PageModePrintArea.Width;
                            this.pgHeight = printBarCode.State.PageModePrintArea.Height;
                            this.pgXPos = printBarCode.State.PageModePrintArea.X;
                            this.pgYPos = printBarCode.State.PageModePrintArea.Y;

                            if (printBarCode.State.PageModePrintDirection == PageModePrintDirection.Rotate180)
                            {
                                rotationMode = "Rotate180";
                            }
                            else if (printBarCode.State.PageModePrintDirection == PageModePrintDirection.Left90)
                            {
                                rotationMode = "Left90";
                            }
                            else if (printBarCode.State.PageModePrintDirection == PageModePrintDirection.Right90)
                            {
                                rotationMode = "Right90";
                            }
                            else
                            {
                                rotationMode = string.Empty;
                            }
                            #region barcode
                            StringBuilder pBarCodeOpt = BarcodeDataForm(printBarCode.Data, printBarCode.Symbology, printBarCode.Height,
                                printBarCode.Width, printBarCode.Alignment, printBarCode.TextPosition, "PAGE");

                            this.formattedData.Append(pBarCodeOpt.ToString());
                            StringBuilder inputData = new StringBuilder();
                            inputData.Append("Data:" + printBarCode.Data); inputData.Append("\r\n");
                            inputData.Append("Alignment:" + printBarCode.Alignment.ToString()); inputData.Append("\r\n");
                            inputData.Append("TextPosition:" + printBarCode.TextPosition.ToString()); inputData.Append("\r\n");
                            inputData.Append("Height:" + printBarCode.Height.ToString()); inputData.Append("\r\n");
                            inputData.Append("Width:" + printBarCode.Width.ToString()); inputData.Append("\r\n");
                            LogInfo("Print Barcode Input:", inputData.ToString());
                            rotationMode = string.Empty;
                            firstTime = false;
                            break;
                        #endregion

                        #region print noarml opeartion case
                        case "PrintNormalOperation":
                            PrintNormalOperation pNormal = (PrintNormalOperation)pOpt;
                            this.pgWidth = pNormal.State.PageModePrintArea.Width;
                            this.pgHeight = pNormal.State.PageModePrintArea.Height;
                            this.pgXPos = pNormal.State.PageModePrintArea.X;
                            this.pgYPos = pNormal.State.PageModePrintArea.Y;
                            // pgHorPos and pgVerPos start at zero and are read from State only
                            // when the position is recomputed below.
                            this.pgHorPos = 0;
                            this.pgVerPos = 0;
                            // On non-continuous media the area's Y is shifted down by the media
                            // gap: Y 10 with nonContMediaGap 20 gives pgYPos 30.
                            if (!this.isContinuous)
                            {
                                this.pgYPos += this.nonContMediaGap;
                            }
                            // Positions are recomputed only when the direction differs from the
                            // current rotationMode. Consecutive text operations in the same
                            // rotated direction therefore continue from where the previous one
                            // ended.
                            if (pNormal.State.PageModePrintDirection == PageModePrintDirection.Rotate180)
                            {
                                if (rotationMode != "Rotate180")
                                {
                                    this.pgHorPos = pNormal.State.PageModeHorizontalPosition;
                                    this.pgVerPos = pNormal.State.PageModeVerticalPosition;
                                    rotationMode = "Rotate180";
                                    // Rotate180 measures Y up from the bottom of the area. With
                                    // pgHeight 400, pgYPos 30 and vertical position 50, yPos is
                                    // 400 + 30 - 50 = 380; on non-continuous media the gap is
                                    // subtracted again, giving 360.
                                    this.yPos = this.pgHeight + this.pgYPos - this.pgVerPos;
                                    if (!this.isContinuous)
                                    {
                                        this.yPos -= this.nonContMediaGap;
                                    }
                                }
                            }
                            else if (pNormal.State.PageModePrintDirection == PageModePrintDirection.Left90)
                            {
                                if (rotationMode != "Left90")
                                {
                                    pgHorPos = pNormal.State.PageModeHorizontalPosition;
                                    pgVerPos = pNormal.State.PageModeVerticalPosition;
                                    rotationMode = "Left90";
                                    // Left90 moves the vertical position onto X and starts Y at
                                    // the area's bottom. With pgXPos 10 and vertical position 40,
                                    // currentXPos is 50; with pgHeight 400, pgYPos 30 and gap 20,
                                    // yPos is 410. The gap is subtracted here for both media
                                    // types.
                                    this.currentXPos = this.pgXPos + pgVerPos;
                                    this.yPos = this.pgHeight + this.pgYPos - nonContMediaGap;
                                }
                            }
                            else if (pNormal.State.PageModePrintDirection == PageModePrintDirection.Right90)
                            {
                                if (rotationMode != "Right90")
                                {
                                    this.pgHorPos = pNormal.State.PageModeHorizontalPosition;
                                    this.pgVerPos = pNormal.State.PageModeVerticalPosition;
                                    rotationMode = "Right90";
                                    // Right90 measures X back from the area's right edge: pgWidth
                                    // 500, pgXPos 10 and vertical position 40 give currentXPos
                                    // 470. yPos is set to the horizontal position plus the gap
                                    // only on non-continuous media; on continuous media it keeps
                                    // its current value.
                                    this.currentXPos = this.pgWidth + pgXPos - pgVerPos;
                                    if (!this.isContinuous)
                                    {
                                        this.yPos = this.pgHorPos + this.nonContMediaGap;
                                    }
                                }
                            }
                            else if (firstTime)
                            {
                                // An unrotated text operation positions itself only when it is the
                                // first placed operation, at pgYPos plus its vertical position (30
                                // + 40 = 70). Otherwise neither the position nor rotationMode
                                // changes.
                                firstTime = false;
                                rotationMode = string.Empty;
                                this.pgHorPos = pNormal.State.PageModeHorizontalPosition;
                                this.pgVerPos = pNormal.State.PageModeVerticalPosition;
                                this.yPos = this.pgYPos + this.pgVerPos;
                            }
                            // Rotate180 text goes through PrintWithPageModeRightToLeft, and every
                            // other mode through PrintWithNormalMode, both in page layout.
                            if (rotationMode == "Rotate180")
                            {
                                PrintWithPageModeRightToLeft(pNormal.Data, "PAGE");
                            }
                            else
                            {
                                PrintWithNormalMode(pNormal.Data, "PAGE");
                            }
                            // As in the transaction path, the GetMag output is added only to a
                            // non-empty buffer, so text that produced nothing does not cause a
                            // form to be sent.
                            if (this.formattedData.Length > 0)
                            {
                                this.formattedData.Append(GetMag(currFontFace,1,1));
                            }
                            this.ResetToDefaultPageMode();
                            LogInfo("PrintNormal's Input:", pNormal.Data);
                            break;
                        #endregion

                        case "PrintBitmapOperation":
                            PrintBitmapOperation pBitmap = (PrintBitmapOperation)pOpt;
                            this.pgWidth = pBitmap.State.PageModePrintArea.Width;
                            this.pgHeight = pBitmap.State.PageModePrintArea.Height;
                            this.pgXPos = pBitmap.State.PageModePrintArea.X;
                            this.pgYPos = pBitmap.State.PageModePrintArea.Y;

                            if (pBitmap.State.PageModePrintDirection == PageModePrintDirection.Rotate180)
                            {
                                rotationMode = "Rotate180";
                            }
                            else if (pBitmap.State.PageModePrintDirection == PageModePrintDirection.Left90)
                            {
                                rotationMode = "Left90";
                            }
                            else if (pBitmap.State.PageModePrintDirection == PageModePrintDirection.Right90)
                            {
                                rotationMode = "Right90";
                            }
                            else
                            {
                                rotationMode = string.Empty;
                            }
                            // Page-mode bitmaps are formatted by FormPrintBitmapData, which
                            // receives station and width, instead of the PrintBitmap call used by
                            // the other two entry points.
                            StringBuilder pBitmapOpt = this.FormPrintBitmapData(pBitmap.Station, pBitmap.FileName, pBitmap.Width, pBitmap.Alignment);
                            this.formattedData.Append(pBitmapOpt.ToString());
                            inputData = new StringBuilder();
                            inputData.Append("FileName:" + pBitmap.FileName); inputData.Append("\r\n");
                            inputData.Append("Alignment:" + pBitmap.Alignment.ToString()); inputData.Append("\r\n");
                            inputData.Append("TextPosition:" + pBitmap.Width); inputData.Append("\r\n");
                            LogInfo("Print Bitmap Input:", inputData.ToString());
                            rotationMode = string.Empty;
                            firstTime = false;
                            break;

                        default:
                            break;

                    }
                }
                // The page-mode header is always built but is sent only with a non-empty buffer,
                // followed by FORM for non-continuous media and PRINT.
                StringBuilder strPgFormHeader = this.PageModeFormHeaderCommand();
                if (this.formattedData.Length > 0)
                {
                    strPgFormHeader.Append(formattedData.ToString());
                    if (!this.isContinuous)
                    {
                        strPgFormHeader.Append("FORM\r\n");
                    }
                    strPgFormHeader.Append("PRINT\r\n");
                    PrintData(strPgFormHeader.ToString());
                }
                // The buffer, defaults and rotationMode are reset so a calling transaction
                // continues with an empty buffer and no rotation.
                this.formattedData = new StringBuilder();

                LogInfo("Page Mode Print Operation End", string.Empty);
                this.ResetToDefault();
                rotationMode = string.Empty;
                return ret;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }

}
