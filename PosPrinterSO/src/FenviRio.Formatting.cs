/*
 * Turns UPOS print data into CPCL-style command text and decides when an accumulated label is
 * sent. The text paths normalize line breaks, split each line at escape markers, queue plain text
 * as formatted rows in left, center or right buffers through FormJustificationString, and pass
 * each escape fragment to UPOSParserWithNormal. CPCLFormatterNormal applies an escape code by
 * changing shared formatting state before it queues the text that follows. BarcodeDataForm checks
 * that a barcode fits, flushes the label first when needed, then computes positions and builds the
 * barcode and caption commands. These methods all read and move shared fields such as
 * formattedData, yPos, currentXPos, curLineHeight and curHeightRatio, so the order of calls
 * decides where output lands.
 */
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PosPrinterSO
{
    public partial class FenviRio : PosPrinterBase
    {
        #region private Methods
        /// <summary>
        /// Printing stuff on Non Continuous
        /// </summary>
        /// <param name="objectHeight"></param>
        private void PrintOnNonContinuous(int objectHeight)
        {
            // Flushes the current label when an object of objectHeight would not fit below yPos.
            // Callers run it before they append the object, so the object lands at the top of a
            // fresh label rather than past the end of the old one.
            try
            {
                StringBuilder preparedData = new StringBuilder();
                int tempYpos = 0;

                #region Page size validation
                // This is the last y at which an object of this height still fits. For example,
                // labelLengthChk 800, objectHeight 60 and yPosDefault 20 give 720, so a yPos of
                // 720 or more triggers a flush.
                tempYpos = labelLengthChk - objectHeight - yPosDefault;    
                // With Rotate180 the object height is not subtracted, so the threshold becomes
                // labelLengthChk - yPosDefault; with the values above that is 780.
                if (rotationMode.ToUpper() == "Rotate180".ToUpper())
                {
                    tempYpos = labelLengthChk  - yPosDefault;
                }
                // When the limit is reached, the whole label is emitted in one piece: header,
                // buffered formatting, optional beep, FORM, then PRINT.
                if (tempYpos <= yPos)
                {
                    preparedData = FormHeaderCommand();
                    preparedData.Append(formattedData.ToString());
                    // Both comparisons are exact and case-sensitive, so the beep is added only
                    // when the mode is exactly "TEAR OFF" and notifyTearOff is exactly "YES".
                    if (opearationMode == "TEAR OFF" && notifyTearOff=="YES")
                    {
                        preparedData.Append("BEEP 16\r\n");
                    }
                    preparedData.Append("FORM\r\n");
                    preparedData.Append("PRINT\r\n");
                    PrintData(preparedData.ToString());
                    // Clears both buffers and restores the start position and label length so the
                    // next object begins a new label; without this the old label's text would be
                    // sent again.
                    formattedData = new StringBuilder();
                    formedData = new StringBuilder();
                    yPos = yPosDefault;
                    labelLengthChk = labelLength;
                    if (rotationMode.ToUpper() == "Rotate180".ToUpper())
                    {
                        // A rotated label starts one scaled line lower, e.g. yPosDefault 20 +
                        // curLineHeight 24 × curHeightRatio 2 = 68.
                        yPos = yPos + (curLineHeight * curHeightRatio);
                    }
                    ResetPreviousValues();
                }
                #endregion Page size validation            
            }
            catch (Exception ex)  
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints the information in the output buffer when exiting page mode
        /// </summary>
        private void PrintPMRemains()
        {
            // Sends whatever page-mode output is still buffered, framed by the page-mode header
            // and closed with PRINT. Only formattedData is cleared; the position fields are left
            // as they are.
            try
            {
                StringBuilder preparedData = new StringBuilder();
                preparedData = FormHeaderCommandPM();

                #region Common Code
                preparedData.Append(formattedData.ToString());
                // Appends GetMag's output for currFontFace at scale 1,1 after the buffered data
                // and before PRINT.
                preparedData.Append(GetMag(currFontFace, 1, 1));
                preparedData.Append("PRINT\r\n");
                PrintData(preparedData.ToString());
                formattedData = new StringBuilder();
                #endregion    
                }
            catch (Exception ex)
                {
                    throw ex;
                }
        }

        /// <summary>
        /// Do data format for given string
        /// </summary>
        /// <param name="data"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        private StringBuilder PrintWithPageModeRightToLeft(string data, string option)
        {
            // Formats text for right-to-left page output: each line is queued, justified, and then
            // yPos moves up by the scaled line height. Unlike normal mode, y decreases from line
            // to line.
            try
            {
                StringBuilder preparedData = new StringBuilder();
                // In LINE mode the buffer is cleared so the returned text holds only this call's
                // output; in PAGE mode earlier output stays and accumulates.
                if (option == "LINE")
                {
                    formattedData = new StringBuilder();
                }
                string[] stringArr = null;
                string[] finalCmdArr = null;
                string preformattedData = string.Empty;
                //Check data and remove last carraige return (/r/n) if any
                data = data.TrimEnd(newLine);

                //Check data and remove last \n if any
                if (data.EndsWith("\\n"))
                {
                    // Removes only the last literal two-character backslash-n marker, so one
                    // trailing line break does not produce an extra empty line.
                    data = data.Remove(data.LastIndexOf("\\n"), 2);
                }
                // Real CR/LF pairs, lone CRs, literal backslash-r and real newlines all become the
                // literal backslash-n marker. A real newline next to a literal marker is collapsed
                // first so one break is not counted twice, e.g. "A\r\nB" becomes "A", marker, "B".
                data = data.Replace("\r\n", "\n");
                data = data.Replace("\r", "\n");
                data = data.Replace("\\r", "\n");
                data = data.Replace("\\n\n", "\\n");
                data = data.Replace("\n\\n", "\\n");
                data = data.Replace("\n", "\\n");
                // Each literal marker is swapped for char 1 and the text is split on it, so "A\nB"
                // (literal) yields ["A","B"].
                stringArr = data.Replace(@"\n", ((char)1).ToString()).Split((char)1);

                if (stringArr.Length >0)
                {
                    for (int i = 0; i < stringArr.Length; i++)
                    {
                        // Each line starts at the left margin with the base line height, whatever
                        // the previous line changed.
                        currentXPos = xPosDefault;
                        curLineHeight = lineHeight;
                        preformattedData = string.Empty;
                        // Both the "ESC|" text and EscSymbol are mapped to char 27 and split on
                        // it. Element 0 is the text before any escape, and each later element
                        // starts with an escape code, e.g. "Hi ESC|bCBold" gives ["Hi ",
                        // "bCBold"].
                        finalCmdArr = stringArr[i].Replace(@"ESC|", ((char)27).ToString()).Replace(EscSymbol, ((char)27).ToString()).Split((char)27);
                        // A line that is only an escape prefix, with no code after it, is sent to
                        // FormDataNew as literal text, using the current scale, font and style
                        // values.
                        if (stringArr[i] == @"ESC|")
                        {
                            FormDataNew(@"ESC|", curHorzScale, curHeightRatio, curLineHeight, fontNumber, fontSize, charTotalWidth, isBold, underLineThickness);
                        }
                        else if (stringArr[i] == EscSymbol)
                        {
                            FormDataNew(EscSymbol, curHorzScale, curHeightRatio, curLineHeight, fontNumber, fontSize, charTotalWidth, isBold, underLineThickness);
                        }
                        else
                        {
                            for (int j = 0; j < finalCmdArr.Length; j++)
                            {
                                // Only element 0 is treated as plain text and queued with no line
                                // or unit feed; an empty element 0 is skipped.
                                if (finalCmdArr[0].ToString().Length > 0 && j == 0)
                                {
                                    int displenght = finalCmdArr[0].Length;
                                    int charWidth =charTotalWidth;
                                    int horzscale = curHorzScale;
                                    FormJustificationString(finalCmdArr[0].ToString(), "0", "0");
                                }
                                else if (finalCmdArr[j].ToString().Length > 0)
                                {
                                    // Every later non-empty fragment begins with an escape code
                                    // and is handed to UPOSParserWithNormal with the same option.
                                    UPOSParserWithNormal(finalCmdArr[j].ToString(), option);
                                }
                            }
                        }
                        // Called once per line, after all of that line's fragments have been
                        // queued in the justification buffers.
                        DoJustify(option);
                        // Moves the y position up by the scaled height of the line just printed,
                        // e.g. 24 × 2 = 48 units.
                        yPos = yPos - (curLineHeight * curHeightRatio);
                        yPOSIncreased = true;
                        curLineHeight = lineHeight;
                        // The height ratio returns to the current vertical scale rather than to 1,
                        // so a vertical scale that is still set carries into the next line.
                        curHeightRatio = curVertScale;
                    }
                }
                #region Common Code
                preparedData.Append(formattedData.ToString());
                if (option.ToUpper() == @"PAGE")
                {
                    // In page mode the page settings go back to their defaults only after all
                    // lines of this data have been processed.
                    ResetToDefaultPageMode();
                    //Reset to default once data procress in page mode         
                }
                #endregion
                return preparedData;
        }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Do data format for given string
        /// </summary>
        /// <param name="data"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        private StringBuilder PrintWithNormalMode(string data, string option)
        {
            // Formats text for normal and rotated output. It shares the normalization and escape
            // splitting of the right-to-left path, but it advances x or y according to
            // rotationMode.
            try
            {
                StringBuilder preparedData = new StringBuilder();
                // The buffer is cleared only for unrotated LINE output; rotated and page output
                // keep accumulating across calls.
                if (option == "LINE" && rotationMode == string.Empty)
                {
                    formattedData = new StringBuilder();
                }
                string[] stringArr = null;
                string[] finalCmdArr = null;
                string preformattedData = string.Empty;
                //Check data and remove last carraige return (/r/n) if any
                data = data.TrimEnd(newLine);

                //Check data and remove last \n if any
                if (data.EndsWith("\\n"))
                {
                    // Same handling as the right-to-left path: one trailing literal break is
                    // dropped, then every kind of break is mapped to the literal marker and split
                    // on it.
                    data = data.Remove(data.LastIndexOf("\\n"), 2);
                }
                data = data.Replace("\r\n", "\n");
                data = data.Replace("\r", "\n");
                data = data.Replace("\\r", "\n");
                data = data.Replace("\\n\n", "\\n");
                data = data.Replace("\n\\n", "\\n");
                data = data.Replace("\n", "\\n");
                stringArr = data.Replace(@"\n", ((char)1).ToString()).Split((char)1);

                if (stringArr.Length > 0)
                {
                    for (int i = 0; i < stringArr.Length; i++)
                    {
                        // x returns to the left margin only for unrotated LINE output, because in
                        // Left90 and Right90 modes currentXPos is the line-advance axis and must
                        // keep its value.
                        if (rotationMode == string.Empty && option=="LINE")
                        {
                            currentXPos = xPosDefault;
                        }
                      
                        curLineHeight = lineHeight;
                        preformattedData = string.Empty;
                        // Splits the line at escape markers; element 0 is plain text and each
                        // later element starts with an escape code.
                        finalCmdArr = stringArr[i].Replace(@"ESC|", ((char)27).ToString()).Replace(EscSymbol, ((char)27).ToString()).Split((char)27);
                        if (stringArr[i] == @"ESC|")
                        {
                            FormDataNew(@"ESC|", curHorzScale, curHeightRatio, curLineHeight,fontNumber, fontSize, charTotalWidth, isBold, underLineThickness);
                        }
                        else if (stringArr[i] == EscSymbol)
                        {
                            FormDataNew(EscSymbol, curHorzScale, curHeightRatio, curLineHeight, fontNumber, fontSize, charTotalWidth, isBold, underLineThickness);
                        }
                        else
                        {
                            for (int j = 0; j < finalCmdArr.Length; j++)
                            {
                                // Element 0 is queued as plain text; the locals computed here are
                                // not passed on.
                                if (finalCmdArr[0].ToString().Length > 0 && j == 0)
                                {
                                    int displenght = finalCmdArr[0].Length;
                                    int charWidth = charTotalWidth;
                                    int horzscale = curHorzScale;
                                    if (option == "PAGE")
                                    {
                                        horzscale = 1;
                                    }
                                    FormJustificationString(finalCmdArr[0].ToString(), "0", "0");
                                }
                                else if (finalCmdArr[j].ToString().Length > 0)
                                {
                                    UPOSParserWithNormal(finalCmdArr[j].ToString(), option);
                                }
                            }
                        }
                        DoJustify(option);

                        // Left90 moves x forward and Right90 moves x back by the scaled line
                        // height, while unrotated output moves y down, e.g. lineHeight 24 at ratio
                        // 2 gives 48. Any other rotation value leaves both positions unchanged
                        // here.
                        switch (rotationMode.ToString())
                        {
                            case @"Left90":
                                currentXPos = currentXPos + (curLineHeight * curHeightRatio);
                                yPOSIncreased = true;
                                break;
                            case @"Right90":
                                currentXPos = currentXPos - (curLineHeight * curHeightRatio);
                                yPOSIncreased = true;
                                break;
                            case @"":
                                yPos = yPos + (curLineHeight * curHeightRatio);
                                yPOSIncreased = true;
                                break;
                        }
                        curLineHeight = lineHeight;
                        // The height ratio goes back to 1 after each line, unlike the
                        // right-to-left path, which uses curVertScale.
                        curHeightRatio = 1;
                    }
                }
                #region Common Code
                preparedData.Append(formattedData.ToString());
                if (option.ToUpper() == @"PAGE")
                {
                    ResetToDefaultPageMode();
                    //Reset to default once data procress in page mode         
                }
                #endregion
                return preparedData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Validates that a barcode fits, flushes the label or page if needed, and returns barcode
        /// commands plus optional human-readable text. Along the way it moves yPos or currentXPos
        /// past the barcode, so the next output follows it.
        /// </summary>
        private StringBuilder BarcodeDataForm(string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition, string option)
        {
            try
            {
                // These defaults describe the label; the remaining height also subtracts the media
                // gap.
                int barcodeXPos = 0;
                int barcodeYPos = 0;
                int tempPgWidth = pageWidth;
                int tempLabelLength = labelLength;
                int tempxPosDefault = xPosDefault;
                int tempRemainingWidth = pageWidth - xPosDefault;
                int tempRemainingHeight = labelLength - yPosDefault - nonContMediaGap;

                #region Barcode validation
                if (option == "PAGE")
                {
                    // Page mode measures against the page area (pgWidth, pgHeight, pgHorPos,
                    // pgVerPos) instead of the full label.
                    tempPgWidth = pgWidth;
                    tempLabelLength = pgHeight;
                    tempxPosDefault = pgHorPos;
                    tempRemainingWidth = pgWidth - pgHorPos;
                    tempRemainingHeight = pgHeight - pgVerPos - nonContMediaGap;
                }

                // When BarcodeDetails leaves a positive barcodeActualWidth or barcodeActualHeight,
                // that measured size replaces the requested width or height.
                BarcodeDetails(data, symbology, height, width, textPosition);

                if (barcodeActualWidth > 0)
                {
                    width = barcodeActualWidth;
                }
                if (barcodeActualHeight > 0)
                {
                    height = barcodeActualHeight;
                }
                // MaxiCode is sized from dpi: width dpi + 10 and height dpi, e.g. dpi 203 gives
                // 213 × 203. The height is also stored back in barcodeActualHeight.
                if (symbology == BarCodeSymbology.MaxiCode)
                {
                    width = Convert.ToInt32(dpi) + 10; 
                    height = Convert.ToInt32(dpi);
                    barcodeActualHeight = height;
                }
                if (!isContinuous)
                {
                    // On labels, both width and height must fit, including the barcode increments.
                    // When text is printed, the default font height is added to the height, e.g. a
                    // remaining height of 300 holds 200 + 20 + 24 = 244.
                    if (textPosition.ToString().ToUpper() == BarCodeTextPosition.None.ToString().ToUpper())
                    {
                        if ((tempRemainingWidth < (width + barcodeWidthIncrment)) || (tempRemainingHeight < (height + barcodeHeightIncrment)))
                        {
                            throw new PosControlException("Barcode too large", ErrorCode.Illegal);
                        }
                    }
                    else
                    {
                        if ((tempRemainingWidth < (width + barcodeWidthIncrment)) || tempRemainingHeight < (height + barcodeHeightIncrment + defaultFontHeight))
                        {
                            throw new PosControlException("Barcode too large", ErrorCode.Illegal);
                        } 
                    }

                }
                else
                {
                    // Continuous media checks only the width.
                    if (tempRemainingWidth < (width + barcodeWidthIncrment))
                    {
                        throw new PosControlException("Barcode too large", ErrorCode.Illegal);
                    }
                }
              
                #endregion Barcode validation  

                #region Page size validation
                // Any needed flush runs before positions are read below, so the barcode is placed
                // using the reset position of a fresh label. Unrotated output uses the page or
                // label check, Left90 uses the rotated check, and any other rotation is rejected.
                if (!isContinuous)
                {
                    if (rotationMode.ToUpper() == string.Empty)
                    {
                        if (option == "PAGE")
                        {
                            PrintOnPageMode(height + curLineHeight);
                        }
                        else
                        {
                            PrintOnNonContinuous(height + curLineHeight);
                        }
                    }
                    else if (rotationMode.ToUpper() == "Left90".ToUpper())
                    {
                        PrintOnRotate(option, height + curLineHeight);
                    }
                    else
                    {
                        throw new PosControlException("Barcode rotation applicable only for Left90/BottomToTop direction", ErrorCode.Illegal);
                    }
                }
                else
                {
                    // On continuous media, Left90 runs the rotated check and PAGE runs the page
                    // check, so Left90 with PAGE runs both. Unrotated LINE output does no page
                    // check.
                    if (rotationMode.ToUpper() == "Left90".ToUpper())
                    {
                        PrintOnRotate(option, height + curLineHeight);
                    }
                    if (option == "PAGE")
                    {
                        PrintOnPageMode(height + curLineHeight);
                    }
                }
                #endregion Page size validation 
                // Reads yPos only after the flush calls above, because they may have reset it.
                int tempXPos = tempxPosDefault;
                int tempYPos = yPos;
                StringBuilder preparedData = new StringBuilder();
                // The symbology is mapped to a type name, which is compared below
                // case-insensitively to pick the positioning method.
                string tempBarCodeType = GetBarcodeType(symbology);
                // For Left90 the barcode's x comes from currentXPos and its position along the
                // label from the alignment. With tempLabelLength 800 and width 200, right gives
                // 600 and center 300; left gives 800, and any other value is used as a raw
                // position. The result is also written to the shared yPos.
                if (rotationMode.ToUpper() == "Left90".ToUpper())
                {
                    tempXPos = currentXPos;
                    barcodeXPos = tempXPos;
                    barcodeYPos = tempYPos;
                    if ((Convert.ToInt32(width) > 0))
                    {
                        switch (alignment)
                        {
                            case PosPrinter.PrinterBarCodeRight:
                                yPos = (tempLabelLength - (Convert.ToInt32(width)));
                                break;
                            case PosPrinter.PrinterBarCodeCenter:
                                yPos = ((tempLabelLength / 2) - (Convert.ToInt32(width) / 2));
                                break;
                            case PosPrinter.PrinterBarCodeLeft:
                                yPos = (tempLabelLength);
                                break;
                            default:
                                yPos = alignment;
                                break;
                        }
                        barcodeYPos = yPos;
                    }
                    if (textPosition.ToString().ToUpper() == BarCodeTextPosition.Above.ToString().ToUpper())
                    {
                        // Text above a rotated barcode pushes the barcode one default font height
                        // further along x.
                        barcodeXPos = tempXPos + defaultFontHeight;                        
                    }
                    else
                    {
                        barcodeXPos = tempXPos;                     
                    }
                }

                if (rotationMode.ToUpper() != "Left90".ToUpper())
                {
                    // For every type except PDF417 and the two GS1 DataBar names, right and center
                    // alignment are done with a RIGHT or CENTER command over the page width. Right
                    // alignment on MaxiCode uses a width 10 units smaller. Left and raw alignment
                    // set the barcode x directly.
                    if (tempBarCodeType.ToUpper()!= "PDF417" && tempBarCodeType.ToUpper() != "GS1DATABAREXPANDED" && tempBarCodeType.ToUpper() != "GS1DATABAR")
                    {
                        switch (alignment)
                        {
                            case PosPrinter.PrinterBarCodeRight:
                                if (symbology == BarCodeSymbology.MaxiCode)
                                {
                                    preparedData.Append(@"RIGHT ").Append(tempPgWidth - 10).Append("\r\n");
                                } else {
                                    preparedData.Append(@"RIGHT ").Append(tempPgWidth).Append("\r\n");
                                }
                              
                                break;
                            case PosPrinter.PrinterBarCodeCenter:
                                preparedData.Append(@"CENTER ").Append(tempPgWidth).Append("\r\n");
                                break;
                            case PosPrinter.PrinterBarCodeLeft:
                                barcodeXPos = tempXPos;
                                break;
                            default:
                                barcodeXPos = alignment;
                                break;
                        }
                    }
                    else
                    {
                        // These three types get a fixed width of 250 and an x computed directly,
                        // e.g. with page width 576, center gives 288 - 125 = 163.
                        width = 250;
                        if ((Convert.ToInt32(width) > 0))
                        {
                            switch (alignment)
                            {
                                case PosPrinter.PrinterBarCodeRight:
                                    barcodeXPos = (tempPgWidth - Convert.ToInt32(width));
                                    break;
                                case PosPrinter.PrinterBarCodeCenter:
                                    barcodeXPos = ((tempPgWidth / 2) - (Convert.ToInt32(width) / 2));
                                    break;
                                case PosPrinter.PrinterBarCodeLeft:
                                    barcodeXPos = (tempPgWidth);
                                    break;
                                default:
                                    barcodeXPos = alignment;
                                    break;
                            }
                        }
                    }
                    // Text above an unrotated barcode pushes the barcode down by one default font
                    // height.
                    if (textPosition.ToString().ToUpper() == BarCodeTextPosition.Above.ToString().ToUpper())
                    {
                        barcodeYPos = yPos + defaultFontHeight;
                    }
                    else
                    {
                        barcodeYPos = yPos;
                    }
                    // The caption's y sits 4 units below yPos.
                    tempYPos = yPos + 4 ;
                }
                // preData collects the alignment prefix and the text command for the caption. It
                // is kept separate so the caption can be placed before or after the barcode.
                StringBuilder preData = new StringBuilder();
                if (rotationMode.ToUpper() != "Left90".ToUpper())
                {
                    switch (alignment)
                    {
                        case PosPrinter.PrinterBarCodeRight:
                            preData.Append(@"RIGHT ").Append(tempPgWidth).Append("\r\n");
                            break;
                        case PosPrinter.PrinterBarCodeCenter:
                            preData.Append(@"CENTER ").Append(tempPgWidth).Append("\r\n");
                            break;
                        case PosPrinter.PrinterBarCodeLeft:
                            barcodeXPos = tempXPos;
                            break;
                        default:
                            tempXPos = alignment;
                            break;
                    }
                }
                else
                {
                    // For Left90, the caption's position along the label comes from its length,
                    // e.g. 10 characters × width 12 = 120 on an 800 label gives 680 for right and
                    // 340 for center.
                    switch (alignment)
                    {
                        case PosPrinter.PrinterBarCodeRight:
                            tempYPos = tempLabelLength - (data.Length * charTotalWidth);
                            break;
                        case PosPrinter.PrinterBarCodeCenter:
                            tempYPos = (tempLabelLength / 2) - ((data.Length * charTotalWidth) / 2);
                            break;
                        case PosPrinter.PrinterBarCodeLeft:
                            tempYPos = (tempLabelLength);
                            break;
                        default:
                            tempYPos = alignment;
                            break;
                    }
                }
               
                StringBuilder preparedBarcdeData = new StringBuilder();
                #region Barcode Command Formatter
                // The barcode command is appended after any RIGHT or CENTER prefix already in
                // preparedData.
                preparedBarcdeData = BarcodeCommandForm(tempBarCodeType, data, barcodeXPos, barcodeYPos, width, height);
                preparedData.Append(preparedBarcdeData);
                StringBuilder preparedBarFormattedData = new StringBuilder();
                // Rotated captions use the T90 text command; all other captions use T.
                string tempMode = "T ";
                if (rotationMode.ToUpper() == "Left90".ToUpper()) 
                {
                    tempMode = "T90 ";
                }
                switch (textPosition.ToString().ToUpper())
                {
                    case @"ABOVE":
                        // The caption is printed at 1×1 in the default font before the barcode.
                        // The GetMag for the current face goes into formattedData, not into the
                        // returned text. The position then advances past text, barcode and
                        // increment, e.g. 104 + 24 + 100 + 10 = 238.
                        preData.Append(GetMag(defaultfontNumber, 1, 1));
                        preData.Append(tempMode + defaultfontNumber + " " + fontSize.ToString() + " " + tempXPos.ToString() + " " + tempYPos.ToString() + " " + data + "\r\n");
                        formattedData.Append(GetMag(currFontFace, 1, 1));
                        preparedBarFormattedData.Append(preData.ToString());
                        preparedBarFormattedData.Append(preparedData.ToString());
                        preparedBarFormattedData.Append("\r\n");

                        if (rotationMode.ToUpper() != "Left90".ToUpper())
                        {
                            yPos = tempYPos + fontHeight + height + barcodeHeightIncrment;
                        }
                        else 
                        {
                            currentXPos = tempXPos + fontHeight + height + barcodeHeightIncrment;
                        }
                        break;
                    case @"BELOW":
                        if (rotationMode.ToUpper() != "Left90".ToUpper())
                        {
                            // The caption is moved one barcode height past its start so it prints
                            // under the barcode, and the caption command is added after the
                            // barcode.
                            tempYPos += height;
                        }
                        else
                        {
                            tempXPos += height;
                        } 
                        preparedBarFormattedData.Append(preparedData.ToString());
                        preparedBarFormattedData.Append("\r\n");
                        preData.Append(GetMag(defaultfontNumber, 1, 1));
                        preData.Append(tempMode + defaultfontNumber + " " + fontSize.ToString() + " " + tempXPos.ToString() + " " + tempYPos.ToString() + " " + data + "\r\n");
                        formattedData.Append(GetMag(currFontFace, 1, 1));
                        preparedBarFormattedData.Append(preData.ToString());
                        if (rotationMode.ToUpper() != "Left90".ToUpper())
                        {
                            // yPos was already pushed by the barcode height above, so only the
                            // font height and increment are added here.
                            yPos = tempYPos + fontHeight + barcodeHeightIncrment;
                        }
                        else
                        {
                            currentXPos = tempXPos + fontHeight + barcodeHeightIncrment;
                        }
                        break;
                    default:
                        // With no caption, the position advances by the barcode height plus the
                        // increment only.
                        if (rotationMode.ToUpper() != "Left90".ToUpper())
                        {
                            yPos = tempYPos + height + barcodeHeightIncrment;
                        }
                        else
                        {
                            currentXPos = tempXPos + height + barcodeHeightIncrment;
                        }
                        preparedBarFormattedData.Append(preparedData.ToString());
                        preparedBarFormattedData.Append("\r\n");
                        break;
                }
                
                StringBuilder preBarcodeData = new StringBuilder();
                preBarcodeData.Append(preparedBarFormattedData.ToString());
                // LEFT is appended after everything so that a RIGHT or CENTER prefix set above
                // does not carry into later output.
                preBarcodeData.Append(@"LEFT ").Append("\r\n");
                return preBarcodeData;
                #endregion Barcode Command Formatter
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Queues one row of text with a copy of the current formatting in the left, center or
        /// right buffer. currentJustify 1 selects left, 2 selects center and any other value
        /// selects right. Because the formatting is copied at this point, a later style change does
        /// not alter rows already queued.
        /// </summary>
        private void FormJustificationString(string data, string lineFeed, string unitFeed)
        {
            try
            {
                if (currentJustify == 1)
                {
                    // Each row has eleven fields, each ended by the column separator, and then the
                    // row separator: text, horizontal scale, vertical scale, line feed count, unit
                    // feed, bold, font number, font size, character width, line height and
                    // underline thickness. Changing this order changes the row layout stored in
                    // all three buffers.
                    leftText.Append(data).Append(ctrlCharColSeparator);
                    leftText.Append(curHorzScale).Append(ctrlCharColSeparator);
                    leftText.Append(curVertScale).Append(ctrlCharColSeparator);
                    leftText.Append(lineFeed).Append(ctrlCharColSeparator);
                    leftText.Append(unitFeed).Append(ctrlCharColSeparator);                   
                    leftText.Append(isBold).Append(ctrlCharColSeparator);
                    leftText.Append(fontNumber).Append(ctrlCharColSeparator);
                    leftText.Append(fontSize).Append(ctrlCharColSeparator);
                    leftText.Append(charTotalWidth).Append(ctrlCharColSeparator);
                    leftText.Append(lineHeight).Append(ctrlCharColSeparator);
                    leftText.Append(underLineThickness).Append(ctrlCharColSeparator);
                    leftText.Append(ctrlCharRowSeparator);
                }
                else if (currentJustify == 2)
                {
                    centerText.Append(data).Append(ctrlCharColSeparator);
                    centerText.Append(curHorzScale).Append(ctrlCharColSeparator);
                    centerText.Append(curVertScale).Append(ctrlCharColSeparator);
                    centerText.Append(lineFeed).Append(ctrlCharColSeparator);
                    centerText.Append(unitFeed).Append(ctrlCharColSeparator);
                    centerText.Append(isBold).Append(ctrlCharColSeparator);
                    centerText.Append(fontNumber).Append(ctrlCharColSeparator);
                    centerText.Append(fontSize).Append(ctrlCharColSeparator);
                    centerText.Append(charTotalWidth).Append(ctrlCharColSeparator);
                    centerText.Append(lineHeight).Append(ctrlCharColSeparator);
                    centerText.Append(underLineThickness).Append(ctrlCharColSeparator);
                    centerText.Append(ctrlCharRowSeparator);
                }
                else 
                {
                    rightText.Append(data).Append(ctrlCharColSeparator);
                    rightText.Append(curHorzScale).Append(ctrlCharColSeparator);
                    rightText.Append(curVertScale).Append(ctrlCharColSeparator);
                    rightText.Append(lineFeed).Append(ctrlCharColSeparator);
                    rightText.Append(unitFeed).Append(ctrlCharColSeparator);
                    rightText.Append(isBold).Append(ctrlCharColSeparator);
                    rightText.Append(fontNumber).Append(ctrlCharColSeparator);
                    rightText.Append(fontSize).Append(ctrlCharColSeparator);
                    rightText.Append(charTotalWidth).Append(ctrlCharColSeparator);
                    rightText.Append(lineHeight).Append(ctrlCharColSeparator);
                    rightText.Append(underLineThickness).Append(ctrlCharColSeparator);
                    rightText.Append(ctrlCharRowSeparator);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Initialize Font face
        /// </summary>
        /// <param name="index"></param>
        private void FontInitialize(int index)
        {
            // Looks the font up by index and copies its metrics into the shared font fields. A
            // missing index yields a null entry, so callers check hsFont.ContainsKey first.
            try
            {
                FontTypeFace fontObject = (FontTypeFace)hsFont[index];
                fontNumber = fontObject.fontNumber;
                fontSize = fontObject.fontSize;
                fontHeight = fontObject.fontHeight;
                fontWidth = fontObject.fontWidth;
                lineHeight = fontObject.lineHeight;
                charGapWidth = fontObject.charGapWidth;
                charTotalWidth = fontObject.totalCharWidth;                
                // Receipt line properties are recomputed from the new font's width and height
                // before the index is recorded.
                SetReceiptLineProperties(fontObject);
                currentFontIndex = index;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Format the CPCL command excluding parameters into CPCL format
        /// </summary>
        /// <param name="data"></param>
        /// <param name="escSeq"></param>
        /// <param name="option"></param>
        private void CPCLFormatterNormal(string data, string escSeq, string option)
        {
            // Applies one parsed escape code (escSeq), using the shared numeric parameter valueN,
            // to the formatting state, then queues the text that followed it (data). Many codes
            // treat a valueN of 0 as 1.
            try
            {
                int lineFeedCount;
                
                switch (escSeq)
                {
                    case "P":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // Cuts with valueN as the cut amount.
                        CutPaperImpl(valueN);
                        break;
                    case "fP":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // Feeds recLinesToPaperCut lines and then cuts. When there is no text, one
                        // fewer feed is queued, e.g. 5 becomes "4".
                        lineFeedCount = recLinesToPaperCut;
                        if (data.Length == 0)
                        {
                            lineFeedCount -= 1;
                        }
                        
                        FormJustificationString(data, lineFeedCount.ToString(), "0");
                        CutPaperImpl(100);
                        break;
                    case "sP":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // Like the feed-and-cut code above, but the feed count comes from valueN.
                        lineFeedCount = valueN;
                        if (data.Length == 0)
                        {
                            lineFeedCount -= 1;
                        }                        
                        FormJustificationString(data, lineFeedCount.ToString(), "0");
                        CutPaperImpl(100);
                        break;
                    case @"B":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // valueN is a 1-based bitmap number. A number past the array is ignored,
                        // and a slot without graphic data throws. Each printed bitmap is stored
                        // under a new key from bmpNumberIncr, which then increments, and any text
                        // after the code is queued.
                        if (objBitmapInfo.Length < valueN)
                        {
                            break;
                        }
                        if (objBitmapInfo[valueN - 1].graphicData != null)
                        {
                            if (objBitmapInfo[valueN - 1].graphicData.Length > 0)
                            {
                                hsBitmap.Add(bmpNumberIncr, objBitmapInfo[valueN - 1]);
                                FormBitmapWrap(bmpNumberIncr, objBitmapInfo[valueN - 1]);
                                bmpNumberIncr++;
                                if (data.Length > 0)
                                {
                                    FormJustificationString(data, "0", "0");
                                }
                            }
                        }
                        else 
                        {
                            throw new PosControlException("Bitmap number not assigned", ErrorCode.Illegal);
                        }
                        break;
                    case @"tL":
                        // The configured top or bottom logo text is placed in front of the data
                        // and queued with it.
                        FormJustificationString(base.Properties.TopLogo + data, "0", "0");
                        break;
                    case @"bL":
                        FormJustificationString(base.Properties.BottomLogo + data, "0", "0");                
                        break;
                    case "lF":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // Queues a feed of valueN lines; with no text, one fewer line is queued.
                        lineFeedCount = valueN;
                        if (data.Length == 0)
                        {
                            lineFeedCount -= 1;
                        }

                        FormJustificationString(data, lineFeedCount.ToString(), "0");;
                        break;
                    case @"uF":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // Converts the unit feed from map-mode units: English × 5, Metric × 12.5,
                        // Twip × 7.2, with other modes unchanged. Convert.ToInt32 rounds halves to
                        // even, so Metric 1 gives 12 and Metric 3 gives 38.
                        if (MapMode == MapMode.English)
                        {
                            valueN = (valueN * 5);
                        }
                        else if (MapMode== MapMode.Metric)
                        {
                            valueN = Convert.ToInt32(valueN * 12.5);
                        }
                        else if (MapMode == MapMode.Twip)
                        {
                            valueN = Convert.ToInt32(valueN * 7.2);
                        }
                        if (curLineHeight < valueN)
                        {
                            Convert.ToInt32(valueN / curLineHeight);
                        }                        
                        FormJustificationString(data, "0", valueN.ToString());
                        break;
                    case @"fT":
                        // Uses the requested font if it exists with thinknessFactor 1, otherwise
                        // font 0 with thinknessFactor 2. If neither exists the font stays
                        // unchanged, and the text is queued in every case.
                        if (hsFont.ContainsKey(valueN))
                        {
                            //Check this font type
                            FontInitialize(valueN);
                            thinknessFactor = 1;
                        }
                        else if (hsFont.ContainsKey(0))
                        {
                            //If not, change to default
                            FontInitialize(0);
                            thinknessFactor = 2;
                        }
                        FormJustificationString(data, "0", "0");     
                        break;
                    case @"bC":
                        isBold = true;
                        FormJustificationString(data, "0", "0");   
                        break;
                    case @"!bC":
                        isBold = false;
                        FormJustificationString(data, "0", "0");   
                        break;
                    case @"!uC":
                        underLineThickness = 0;
                        FormJustificationString(data, "0", "0");   
                        break;
                    case @"uC":
                        // A positive valueN becomes the underline thickness; otherwise the
                        // thickness is 1.
                        if (valueN > 0)
                        {
                            underLineThickness = valueN;
                        }
                        else 
                        {
                            underLineThickness = 1;                        
                        }
                        FormJustificationString(data, "0", "0");   
                        break;
                    case @"C":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // 2 means double width, 3 double height and 4 both; any other value,
                        // including 1, resets to 1×1. The font height is restored from
                        // curFontHeight first.
                        fontHeight = curFontHeight;
                        switch(valueN)
                        {
                            case 2:
                                curHorzScale = 2;
                                curVertScale = 1;
                                break;
                            case 3:
                                curHorzScale = 1;
                                curVertScale = 2;
                                break;
                            case 4:
                                curHorzScale = 2;
                                curVertScale = 2;
                                break;
                            default:
                                curHorzScale = 1;
                                curVertScale = 1;
                                break;
                        }
                        FormJustificationString(data, "0", "0");  
                        break;
                    case @"hC":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        // Sets only the horizontal scale. Text is queued only if some follows the
                        // code, unlike most other codes, which queue even empty text.
                        curHorzScale = valueN;
                        if (data.Length > 0)
                        {
                            FormJustificationString(data, "0", "0");  
                        }
                        break;
                    case @"vC":
                        if (valueN == 0)
                        {
                            valueN = 1;
                        }
                        curVertScale = valueN;
                        if (data.Length > 0)
                        {
                            FormJustificationString(data, "0", "0");  
                        }
                        break;
                    case @"cA":
                        // The justification codes map to the buffer numbers used by
                        // FormJustificationString: 2 center, 3 right, 1 left.
                        SetJustification(data, 2);          
                        break;
                    case @"rA":
                        SetJustification(data, 3);          
                        break;
                    case @"lA":
                        SetJustification(data, 1);
                        break;
                    case "N":
                        // Resets bold, underline and both scales to their plain values and returns
                        // to left justification before queueing the text.
                        isBold = false; 
                        underLineThickness = 0;
                        curHorzScale = curVertScale = 1; ;
                        currentJustify = 1;
                        FormJustificationString(data, "0", "0");   
                        break;
                    case "E":
                        // The first valueN characters are written uppercased, followed by CRLF,
                        // straight into formattedData, bypassing the justification buffers. The
                        // rest is queued, e.g. "abcXYZ" with 3 gives "ABC" and then queues "XYZ".
                        // Data shorter than valueN produces nothing.
                        if ((data.Length > 0) && (data.Length >= valueN))
                        {
                            formattedData.Append(data.Substring(0, valueN).ToUpper() + "\r\n");
                            if (data.Substring(valueN,(data.Length -valueN)).Length> 0)
                            {
                                FormJustificationString(data.Substring(valueN), "0", "0");
                            }
                        }
                        break;
                    case "R":
                    case "*R":
                        string sDataAfterEsc = string.Empty;
                        string sDataToConvert = string.Empty;
                        // The first valueN characters are the barcode data. The character at index
                        // valueN is skipped, and any text after it is queued, e.g. "12345Xabc"
                        // with 5 gives barcode "12345" and text "abc". Data shorter than valueN
                        // passes an empty string to the parser.
                        if (data.Length >= valueN)
                        {
                            if (data.Length > valueN)
                            {
                                sDataAfterEsc = data.Substring(valueN + 1);
                            }
                            sDataToConvert = data.Substring(0, valueN);
                        }
                        ParseInlineBarcodeEscape(sDataToConvert,option);
                         if (sDataAfterEsc.Length > 0)
                            {
                                FormJustificationString(sDataAfterEsc, "0", "0");
                            }
                        break;
                    default:
                        // An unknown code is rebuilt as literal text, with the number left out
                        // when it is 0, e.g. valueN 0, code "zz" and data "hi" become "ESC|zzhi",
                        // which is then queued as plain text.
                        string numberText = valueN.ToString();
                        if (valueN == 0)
                        {
                            numberText = string.Empty;
                        }
                        data = @"ESC|" + numberText + escSeq.ToString() + data;
                        if (data.Length > 0)
                        {
                            FormJustificationString(data, "0", "0");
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
        /// Set default font if the given font is not valid
        /// </summary>
        private void SetDefaultFont()
        {
            try
            {
                // Does nothing when font 0 is not defined. Otherwise it loads font 0, writes a 1×1
                // magnification command for it into formattedData and sets thinknessFactor to 2.
                if (hsFont.ContainsKey(0))
                {
                    FontInitialize(Convert.ToInt32(0));
                    formattedData.Append(GetMag(fontNumber, 1, 1));
                    thinknessFactor = 2;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Set Font properties
        /// </summary>
        /// <param name="objFont"></param>
        private void SetReceiptLineProperties(FontTypeFace objFont)
        {
            try
            {
                // Characters per line use integer division, e.g. (576 - 0) / 12 = 48, so the
                // reported line width is 48 × 12 = 576. With width 13 it is 44 characters and
                // width 572. A total character width of 0 throws DivideByZeroException.
                RecLineChars = (pageWidth - xPosDefault) / (objFont.totalCharWidth);
                RecLineHeight = objFont.lineHeight;
                Properties.RecLineWidth = RecLineChars * (objFont.totalCharWidth);
                RecLineSpacing = 0;

                //Reciept Sideway properties
                Properties.RecSidewaysMaxChars = (labelLength - xPosDefault) / (objFont.totalCharWidth);
                Properties.RecSidewaysMaxLines = (pageWidth) / (RecLineHeight + RecLineSpacing);
                Properties.RecLinesToPaperCut = recLinesToPaperCut;

                // Unit conversion runs last so it works with the values just set.
                UnitConversion();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion private Methods
    }
}
