using CPCLBarcodeLib;
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PosPrinterSO
{
    public partial class FenviRio : PosPrinterBase
    {
        /// <summary>
        /// Lays out every formed row for unrotated or Rotate180 printing, with align 1 for left, 2
        /// for center and 3 for right; other align values leave the row-level start positions and
        /// currentXPos unchanged. Each row that contains the row separator is walked three times:
        /// once to total its width, once to find its height and once to draw. curLineHeight,
        /// curHeightRatio, yPos, currentXPos and yPOSIncreased carry the results from one pass to
        /// the next and on to the following row.
        /// </summary>
        private void ProcessMultiLine(int formedLineCount, Hashtable hsFormatted, int align)
        {
            try
            {
                // Copies the entries into an array in key order. The table must hold the keys 0 to
                // Count-1, because the indexer returns null for a missing key and ToString is then
                // called on that null.
                var arr = new string[hsFormatted.Count];

                for (int i = 0; i < hsFormatted.Count; i++)
                {
                    arr[i] = hsFormatted[i].ToString();
                }
                // The caller's formedLineCount is overwritten, so the last index always comes from
                // the table size. An empty table gives -1, and the row loop runs zero times.
                formedLineCount = hsFormatted.Count - 1;
                for (int formedLine = 0; formedLine <= formedLineCount; formedLine++)
                {
                    if (arr[formedLine] != null)
                    {
                        // This is to calculate the starting x pos for each alignment.
                        if (arr[formedLine].IndexOf(ctrlCharRowSeparator) >= 0)
                        {
                            int lineLength = 0;
                            // Splitting on the row separator gives one element per formatted run.
                            // The last element is whatever follows the final separator: only its
                            // leading bitmaps are measured, because the loop breaks before it
                            // reads columns from that element.
                            string[] multi = arr[formedLine].Split(ctrlCharRowSeparator);
                            for (int start = 0; start <= multi.Length - 1; start++)
                            {
                                // first find if there are bitmaps and get the length, and remove it from the main string
                                // Bitmap
                                if (multi[start].IndexOf(ctrlCharBmpIdentifier) == 0)
                                {
                                    // The bitmap prefix runs from the start of the segment through
                                    // the last end mark, so several bitmap references placed back
                                    // to back are measured together.
                                    string bmpString = multi[start].Substring(0, multi[start].LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                    string bmpStringConst = bmpString;
                                    int bmpLength = 0;
                                    int totBmpLength = 0;
                                    while (bmpStringConst.Length > 0)
                                    {
                                        // Each pass reads one reference. The text between the
                                        // identifier and the first end mark must parse as an
                                        // integer, or Convert.ToInt32 throws. For example, two
                                        // bitmaps 200 and 100 dots wide with an increment of 8 add
                                        // 208 + 108 = 316.
                                        int i = bmpStringConst.IndexOf(ctrlCharBmpIdentifier);
                                        int j = bmpStringConst.IndexOf(ctrlCharBmpEndIdentifier);
                                        int k = Convert.ToInt32(bmpStringConst.Substring(i + 1, j - i - 1));
                                        bmpLength = ((BitmapInfo)hsBitmap[k]).width + bitmapWidthIncrement;
                                        totBmpLength = totBmpLength + bmpLength;
                                        // Everything up to and including the end mark is dropped
                                        // to reach the next reference. The loop stops when nothing
                                        // remains after the last end mark.
                                        bmpStringConst = bmpStringConst.Substring(j + 1);
                                    }
                                    // Removing the bitmap text leaves only the column fields, so
                                    // the width of any text that follows can be read from the same
                                    // segment.
                                    multi[start] = multi[start].Replace(bmpString, string.Empty);
                                    lineLength = lineLength + totBmpLength;
                                }

                                // Column
                                if (start == multi.Length - 1)
                                {
                                    // The final segment is not parsed as columns; it contributes
                                    // only its bitmaps.
                                    break;
                                }

                                // When the separator is at position 0 (empty data) or missing, the
                                // segment is skipped and adds nothing to the width.
                                if (multi[start].IndexOf(ctrlCharColSeparator) > 0)
                                {
                                    string[] colString = multi[start].Split(ctrlCharColSeparator);
                                    string data = colString[0];
                                    // Field 1 is the width ratio, field 8 the dot width of one
                                    // character and field 4 the control code.
                                    int fontWidthRatio = Convert.ToInt32(colString[1]);
                                    int barCodeDataLength = Convert.ToInt32(colString[8]);
                                    int ctrlCode = Convert.ToInt32(colString[4]);
                                    // A positive control code stops measuring, so this run and any
                                    // later run on the row stay out of lineLength. Otherwise the
                                    // run adds data length × width ratio × character width: "ABC"
                                    // at ratio 2 with 12-dot characters adds 3 × 2 × 12 = 72.
                                    if (ctrlCode > 0)
                                    {
                                        break;
                                    }

                                    // multiplication factors are concatenated with the data string on a row
                                    lineLength = lineLength + (barCodeDataLength * fontWidthRatio * data.Length);
                                }
                            }

                            // Each alignment keeps its own start field so that the overlap check
                            // can compare this row with where earlier left or center text ended.
                            // For center with pageWidth 576, xPosDefault 16 and lineLength 100,
                            // the start is 560 / 2 − 100 / 2 = 230. Center and right starts are
                            // raised to xPosDefault when the row is wider than the space.
                            switch (align)
                            {
                                case 1:   //Left
                                    leftXPosStart = xPosDefault;
                                    break;
                                case 2:   //Center
                                    centerXPosStart = ((pageWidth - xPosDefault) / 2) - (lineLength / 2);
                                    if (centerXPosStart < xPosDefault)
                                    {
                                        centerXPosStart = xPosDefault;
                                    }
                                    break;
                                case 3:   //Right
                                    // Right alignment subtracts only the row width from pageWidth,
                                    // so the same row starts at 576 − 100 = 476.
                                    rightXPosStart = pageWidth - lineLength;
                                    if (rightXPosStart < xPosDefault)
                                    {
                                        rightXPosStart = xPosDefault;
                                    }
                                    break;
                            }


                            // currentXPos is where the first run is drawn. In Rotate180 the start
                            // is mirrored across the page.
                            switch (align)
                            {
                                case 1:
                                    currentXPos = leftXPosStart;
                                    if (rotationMode == "Rotate180")
                                    {
                                        // A left start of 16 on a 576-dot page mirrors to 576 − 16
                                        // = 560.
                                        currentXPos = pageWidth - leftXPosStart;
                                    }
                                    break;
                                case 2:
                                    currentXPos = centerXPosStart;
                                    if (rotationMode.ToUpper() == "Rotate180".ToUpper())
                                    {
                                        // Center and right also subtract the margin when
                                        // mirroring: a center start of 230 becomes 576 − 16 − 230
                                        // = 330, and a right start of 476 becomes 84.
                                        currentXPos = pageWidth - xPosDefault - centerXPosStart;
                                    }
                                    break;
                                case 3:
                                    currentXPos = rightXPosStart;
                                    if (rotationMode.ToUpper() == "Rotate180".ToUpper())
                                    {
                                        currentXPos = pageWidth - xPosDefault - rightXPosStart;
                                    }
                                    break;
                            }


                            // Only the first formed row can share a printed line with text placed
                            // by an earlier call, so overlap is checked only here. leftXPosEnd and
                            // centerXPosEnd hold the positions recorded after the last left or
                            // center run was drawn.
                            if (formedLine == 0)
                            {
                                switch (align)
                                {
                                    case 1:
                                        // A left-aligned row resets centerXPosStart to the margin.
                                        centerXPosStart = xPosDefault;
                                        break;
                                    case 2:
                                        // In Rotate180 an overlap only sets the flag. The step is
                                        // applied once the row height is known, so it uses this
                                        // row's own height.
                                        if (rotationMode == "Rotate180")
                                        {
                                            if (((leftXPosEnd < currentXPos)) && ((leftText.Length > 0)) && ((centerText.Length > 0)))
                                            {
                                                yPOSIncreased = true;
                                            }

                                        }
                                        else
                                        {
                                            // Unrotated: if the left text ran past the point where
                                            // the center text would start, and both texts exist,
                                            // the center text moves down by the current line
                                            // height before it is printed.
                                            if ((leftXPosEnd > centerXPosStart) && ((leftText.Length > 0)) && ((centerText.Length > 0)))
                                            {

                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                        }
                                        break;
                                    case 3:
                                        // Right text is checked against center text first. Only
                                        // when there is no center text is it checked against left
                                        // text.
                                        if (rotationMode == "Rotate180")
                                        {
                                            if (((centerXPosEnd < currentXPos)) && ((centerText.Length > 0)) && ((rightText.Length > 0)))
                                            {
                                                yPOSIncreased = true;
                                            }
                                            else
                                            {
                                                if (((leftXPosEnd < currentXPos)) && ((centerText.Length == 0)) && ((rightText.Length > 0)) && ((leftText.Length > 0)))
                                                {
                                                    yPOSIncreased = true;
                                                }
                                            }
                                            
                                        }
                                        else
                                        {
                                            if ((centerXPosEnd > rightXPosStart) && ((centerText.Length > 0)) && ((rightText.Length > 0)))
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            else
                                            {
                                                if ((leftXPosEnd > rightXPosStart) && ((centerText.Length == 0)) && ((rightText.Length > 0)) && ((leftText.Length > 0)))
                                                {
                                                    yPos = yPos + (curLineHeight * curHeightRatio);
                                                    yPOSIncreased = true;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }


                        }

                        // result keeps the flag as it stood before the height pass, which clears
                        // yPOSIncreased. The Rotate180 step further down depends on this saved
                        // value.
                        bool result;
                        result = yPOSIncreased;
                        // calculate the height of the line

                        if (arr[formedLine].IndexOf(ctrlCharRowSeparator) >= 0)
                        {
                            // Second pass: the tallest item in the row sets the height that goes
                            // to the print hook and is used for stepping between rows.
                            string[] multirow = arr[formedLine].Split(ctrlCharRowSeparator);

                            for (int start = 0; start <= multirow.Length - 1; start++)
                            {

                                // first find if there are bitmaps and get the height
                                //Bitmap
                                if (multirow[start].IndexOf(ctrlCharBmpIdentifier) == 0)
                                {
                                    string bmpString = multirow[start].Substring(0, multirow[start].LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                    string bmpStringConst = bmpString;
                                    while (bmpStringConst.Length > 0)
                                    {
                                        int i = bmpStringConst.IndexOf(ctrlCharBmpIdentifier);
                                        int j = bmpStringConst.IndexOf(ctrlCharBmpEndIdentifier);
                                        int k = Convert.ToInt32(bmpStringConst.Substring(i + 1, j - i - 1));
                                        BitmapInfo bi = (BitmapInfo)hsBitmap[k];
                                        int bmpHeight = 0;
                                        bmpHeight = bi.height + bitmapHeightIncrement;
                                        // A set flag marks the first item measured on a new line,
                                        // so the bitmap height replaces curLineHeight outright and
                                        // the ratio is left as it was. Otherwise the bitmap wins
                                        // only when it is taller than height × ratio, and the
                                        // ratio drops to 1. With height 24 at ratio 2, a 40-dot
                                        // bitmap changes nothing, while a 60-dot bitmap sets 60 ×
                                        // 1.
                                        if (yPOSIncreased)
                                        {
                                            yPOSIncreased = false;
                                            curLineHeight = bmpHeight;
                                        }
                                        else
                                        {
                                            if ((curLineHeight * curHeightRatio) < bmpHeight)
                                            {
                                                curLineHeight = bmpHeight;
                                                curHeightRatio = 1;
                                            }
                                        }
                                        bmpStringConst = bmpStringConst.Substring(j + 1);
                                    }
                                    multirow[start] = multirow[start].Replace(bmpString, string.Empty);
                                }


                                // As in the width pass, the segment after the last row separator
                                // supplies only bitmaps.
                                if (start == multirow.Length - 1)
                                {
                                    break;
                                }


                                // This pass has no separator check, so every segment before the
                                // last must have at least 11 fields or the indexing below throws.
                                string[] col = multirow[start].Split(ctrlCharColSeparator);
                                string data = col[0];
                                int fontWidthRatio = Convert.ToInt32(col[1]);
                                int fontHeightRatio = Convert.ToInt32(col[2]);
                                int underlined = Convert.ToInt32(col[3]);
                                // Field 9 is read both as the font height and as the starting
                                // barcode height.
                                int fontHeight = Convert.ToInt32(col[9]);
                                int barcodeHeight = Convert.ToInt32(col[9]);
                                int charWidth = Convert.ToInt32(col[8]);
                                int barcodeMultiplcationFactor = Convert.ToInt32(col[10]);
                                // A positive field 10 adds that factor × the class-level
                                // thinknessFactor, plus 5 dots, to the height. For example, 24
                                // with factor 2 and thinknessFactor 3 becomes 24 + 6 + 5 = 35.
                                if (barcodeMultiplcationFactor > 0) barcodeHeight = barcodeHeight + (barcodeMultiplcationFactor * thinknessFactor) + 5;
                                // Height and ratio are maximised separately, so the row height is
                                // the largest height times the largest ratio even when they come
                                // from different runs. A run of 24 at ratio 1 and a run of 16 at
                                // ratio 2 give 24 × 2 = 48.
                                if (yPOSIncreased)
                                {
                                    yPOSIncreased = false;
                                    curLineHeight = barcodeHeight;
                                    curHeightRatio = fontHeightRatio;
                                }
                                else
                                {
                                    if (curLineHeight < barcodeHeight)
                                    {
                                        curLineHeight = barcodeHeight;
                                    }
                                    if (curHeightRatio < fontHeightRatio)
                                    {
                                        curHeightRatio = fontHeightRatio;
                                    }
                                }
                            }

                            // Here Rotate180 applies the pending step with the height just
                            // computed. The step was set either by the overlap check or by the
                            // reset at the end of the previous row.
                            if (rotationMode.ToUpper() == "Rotate180".ToUpper() & result == true)
                            {
                                yPos = yPos + (curLineHeight * curHeightRatio);
                            }

                            // The print hook gets the row height before any run is drawn. Page
                            // mode is used only when pgWidth is positive, so continuous media with
                            // pgWidth 0 calls no hook.
                            if (isContinuous == false)
                            {
                                // To increase y so that it processes the data along with the available bitmap height information.
                                PrintOnNonContinuous(curLineHeight * curHeightRatio);
                            }
                            else
                            {
                                if (pgWidth > 0)
                                {
                                    PrintOnPageMode(curLineHeight * curHeightRatio);
                                }
                            }

                            // The row is split again from the stored string because the height
                            // pass removed the bitmap text from its copies, and the draw pass
                            // needs those references back.
                            multirow = arr[formedLine].Split(ctrlCharRowSeparator);


                            for (int start = 0; start <= multirow.Length - 1; start++)
                            {
                                // first find if there are bitmaps and print
                                // Bitmap
                                if (multirow[start].IndexOf(ctrlCharBmpIdentifier) == 0)
                                {
                                    string bmpString = multirow[start].Substring(0, multirow[start].LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                    string bmpStringConst = bmpString;
                                    while (bmpStringConst.Length > 0)
                                    {
                                        int i = bmpStringConst.IndexOf(ctrlCharBmpIdentifier);
                                        int j = bmpStringConst.IndexOf(ctrlCharBmpEndIdentifier);
                                        int k = Convert.ToInt32(bmpStringConst.Substring(i + 1, j - i - 1));
                                        BitmapInfo bi = (BitmapInfo)hsBitmap[k];
                                        // Each bitmap is drawn at the current position in LINE
                                        // mode. The end position is read after the call, so
                                        // whatever currentXPos holds then is what a later overlap
                                        // check sees.
                                        WrapBitmap(Convert.ToInt32(k), currentXPos, yPos, "LINE");
                                        bmpStringConst = bmpStringConst.Substring(j + 1);

                                        switch (align)
                                        {
                                            case 1:
                                                leftXPosEnd = currentXPos;
                                                break;
                                            case 2:
                                                centerXPosEnd = currentXPos;
                                                break;
                                        }
                                    }
                                    multirow[start] = multirow[start].Replace(bmpString, string.Empty);
                                }




                                // Once its bitmaps are drawn, the final segment ends the draw
                                // loop.
                                if (start == multirow.Length - 1)
                                {
                                    break;
                                }

                                string[] col = multirow[start].Split(ctrlCharColSeparator);
                                string stringData = col[0];
                                int fontWidthRatio = Convert.ToInt32(col[1]);
                                int fontHeightRatio = Convert.ToInt32(col[2]);
                                int underlined = Convert.ToInt32(col[3]);
                                int fontHeight = Convert.ToInt32(col[9]);
                                int barcodeHeight = Convert.ToInt32(col[9]);
                                int charWidth = Convert.ToInt32(col[8]);
                                // A positive field 4 is a vertical offset in dots applied before
                                // the run. For row height 30 and offset 10: a later segment with
                                // data moves down 40, the first segment with data moves 10, and
                                // the first segment with empty data moves −20.
                                int operation = Convert.ToInt32(col[4]);
                                if (operation > 0)
                                {
                                    if (stringData.Length > 0)
                                    {
                                        yPos = yPos + (curLineHeight * curHeightRatio);
                                    }

                                    if (start == 0)
                                    {
                                        yPos = yPos - (curLineHeight * curHeightRatio);
                                    }
                                    yPos = yPos + operation;
                                }

                                // An offset, or a positive field 3, places this run on its own, so
                                // x is recomputed from this run's width instead of the row's
                                // width. Any align other than 1 or 2 takes the right formula.
                                if (operation > 0 || underlined > 0)
                                {
                                    if (align == 1)
                                    {
                                        currentXPos = xPosDefault;
                                    }
                                    else if (align == 2)
                                    {
                                        // Ten characters at ratio 1 with 12-dot width on a 576
                                        // page with margin 16 centre at 280 − 60 = 220. Right
                                        // alignment gives 560 − 120 = 440.
                                        currentXPos = ((pageWidth - xPosDefault) / 2) - ((stringData.Length * fontWidthRatio * charWidth) / 2);
                                    }
                                    else
                                    {
                                        currentXPos = (pageWidth - xPosDefault) - (stringData.Length * fontWidthRatio * charWidth);
                                    }
                                    if (rotationMode == "Rotate180")
                                    {
                                        // Rotate180 mirrors the recomputed x the same way as the
                                        // row-level center and right starts.
                                        currentXPos = pageWidth - xPosDefault - currentXPos;
                                    }
                                    // The flag stays set after this run, so the next height
                                    // measurement replaces curLineHeight instead of comparing
                                    // against it.
                                    yPOSIncreased = true;
                                }

                                string boldText = col[5];
                                bool isBold = true;
                                // Only the text "FALSE" in any letter case means not bold. Any
                                // other value, including an empty field, means bold.
                                if (boldText.ToUpper() == "FALSE")
                                {
                                    isBold = false;
                                }
                                // This local hides the class-level thinknessFactor used in the
                                // height pass and is used only for the draw call.
                                int thinknessFactor = Convert.ToInt32(col[10]);
                                string fontFace = col[6];
                                int fontSize = Convert.ToInt32(col[7]);
                                // Field 6 is the font face and field 7 the font size. The run is
                                // handed over with barcodeHeight from field 9 and the bold setting
                                // from field 5.
                                FormDataCenterJustify(stringData, fontWidthRatio, fontHeightRatio, barcodeHeight, fontFace, fontSize, charWidth, isBold, thinknessFactor);


                                // Only left and center runs record an end position; right runs
                                // record none.
                                switch (align)
                                {
                                    case 1:
                                        leftXPosEnd = currentXPos;
                                        break;
                                    case 2:
                                        centerXPosEnd = currentXPos;
                                        break;
                                }
                            }

                            // Every row except the last steps and resets. Unrotated output moves
                            // yPos down by the finished row's height now. Rotate180 leaves the
                            // step to the next row's result check, which uses that next row's
                            // height. Height and ratio fall back to lineHeight and curVertScale,
                            // and the set flag makes the next row's first item replace them.
                            if (formedLine != formedLineCount)
                            {
                                if (rotationMode.ToUpper() != "Rotate180".ToUpper())
                                {
                                    yPos = yPos + (curLineHeight * curHeightRatio);
                                    yPOSIncreased = true;
                                }

                                yPOSIncreased = true;
                                curLineHeight = lineHeight;
                                curHeightRatio = curVertScale;
                            }

                        }
                        else
                        {
                            // A row without the row separator is treated as bitmaps only. It is
                            // placed and drawn only when it starts with a bitmap identifier, but
                            // the step between rows further down applies either way.
                            string strFormedLine = arr[formedLine];
                            int bitmapsWidth = 0;

                            // With no end mark, LastIndexOf gives −1, the prefix is empty and
                            // bitmapsWidth stays 0.
                            string bmpString0 = strFormedLine.Substring(0, strFormedLine.LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                            string bmpStringConst0 = bmpString0;
                            while (bmpStringConst0.Length > 0)
                            {
                                int i = bmpStringConst0.IndexOf(ctrlCharBmpIdentifier);
                                int j = bmpStringConst0.IndexOf(ctrlCharBmpEndIdentifier);
                                int k = Convert.ToInt32(bmpStringConst0.Substring(i + 1, j - i - 1));
                                BitmapInfo bi = (BitmapInfo)hsBitmap[k];
                                // For example, one bitmap 300 dots wide with an increment of 8
                                // gives bitmapsWidth = 308.
                                bitmapsWidth = bitmapsWidth + bi.width + bitmapWidthIncrement;
                                bmpStringConst0 = bmpStringConst0.Substring(j + 1);
                            }

                            if (strFormedLine.IndexOf(ctrlCharBmpIdentifier) == 0)
                            {
                                switch (align)
                                {
                                    case 1:   //Left
                                        leftXPosStart = xPosDefault;
                                        break;
                                    case 2:   //Center
                                        // For a 308-dot bitmap on a 576 page with margin 16,
                                        // center is 280 − 154 = 126.
                                        centerXPosStart = ((pageWidth - xPosDefault) / 2) - (bitmapsWidth / 2);
                                        if (centerXPosStart < xPosDefault)
                                        {
                                            centerXPosStart = xPosDefault;
                                        }
                                        break;
                                    case 3:   //Right
                                        // In this branch the right start subtracts both the margin
                                        // and the width: 576 − 16 − 308 = 252.
                                        rightXPosStart = pageWidth - xPosDefault - bitmapsWidth;
                                        if (rightXPosStart < xPosDefault)
                                        {
                                            rightXPosStart = xPosDefault;
                                        }
                                        break;
                                }

                                // In this branch Rotate180 mirrors every alignment as pageWidth −
                                // start, so the center start of 126 becomes 450.
                                switch (align)
                                {
                                    case 1:
                                        currentXPos = leftXPosStart;
                                        if (rotationMode == "Rotate180")
                                        {
                                            currentXPos = pageWidth - leftXPosStart;
                                        }
                                        break;
                                    case 2:
                                        currentXPos = centerXPosStart;
                                        if (rotationMode == "Rotate180")
                                        {
                                            currentXPos = pageWidth - centerXPosStart;
                                        }
                                        break;
                                    case 3:
                                        currentXPos = rightXPosStart;
                                        if (rotationMode == "Rotate180")
                                        {
                                            currentXPos = pageWidth - rightXPosStart;
                                        }
                                        break;
                                }

                                // The first-row overlap check is the same as in the row branch but
                                // has no Rotate180 variant, so any step down is applied at once.
                                if (formedLine == 0)
                                {
                                    switch (align)
                                    {
                                        case 1:
                                            centerXPosStart = xPosDefault;
                                            break;
                                        case 2:
                                            if ((leftXPosEnd > centerXPosStart) && (leftText.Length > 0) && (centerText.Length > 0))
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            break;
                                        case 3:
                                            if ((centerXPosEnd > rightXPosStart) && (centerText.Length > 0) && (rightText.Length > 0))
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            else
                                            {
                                                if ((leftXPosEnd > rightXPosStart) && (centerText.Length == 0) && (rightText.Length > 0) && (leftText.Length > 0))
                                                {
                                                    yPos = yPos + (curLineHeight * curHeightRatio);
                                                    yPOSIncreased = true;
                                                }
                                            }
                                            break;
                                    }
                                }

                                string bmpString = strFormedLine.Substring(0, strFormedLine.LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                string bmpStringConst = bmpString;
                                while (bmpStringConst.Length > 0)
                                {
                                    int i = bmpStringConst.IndexOf(ctrlCharBmpIdentifier);
                                    int j = bmpStringConst.IndexOf(ctrlCharBmpEndIdentifier);
                                    int k = Convert.ToInt32(bmpStringConst.Substring(i + 1, j - i - 1));
                                    BitmapInfo bi = (BitmapInfo)hsBitmap[k];
                                    int bmpHeight = 0;
                                    bmpHeight = bi.height + bitmapHeightIncrement;
                                    if (isContinuous == false)
                                    {
                                        // Every bitmap must fit the printable width, width
                                        // increment included. On non-continuous media its height,
                                        // plus the increment, must also fit the label minus the
                                        // top offset and media gap; with labelLength 400,
                                        // yPosDefault 10 and gap 24 the limit is 366. A failure
                                        // throws PosControlException with ErrorCode.Illegal and
                                        // ends the whole call.
                                        if (pageWidth - xPosDefault < bi.width + bitmapWidthIncrement || bi.height + bitmapHeightIncrement > (labelLength - yPosDefault - nonContMediaGap))
                                            throw new Microsoft.PointOfService.PosControlException("Bitmap Image too large", ErrorCode.Illegal);
                                    }
                                    else
                                    {
                                        if (pageWidth - xPosDefault < bi.width + bitmapWidthIncrement)
                                            throw new Microsoft.PointOfService.PosControlException("Bitmap Image too large", ErrorCode.Illegal);
                                    }

                                    // The same rule as the row branch: the first item on a new
                                    // line sets the height, and later bitmaps win only when taller
                                    // than height × ratio.
                                    if (yPOSIncreased)
                                    {
                                        yPOSIncreased = false;
                                        curLineHeight = bmpHeight;
                                    }
                                    else
                                    {
                                        if ((curLineHeight * curHeightRatio) < bmpHeight)
                                        {
                                            curLineHeight = bmpHeight;
                                            curHeightRatio = 1;
                                        }
                                    }
                                    bmpStringConst = bmpStringConst.Substring(j + 1);
                                }

                                // The print hook gets the final height before anything is drawn.
                                if (isContinuous == false)
                                {
                                    // To increase y so that it processes the data along with the available bitmap height information.
                                    PrintOnNonContinuous(curLineHeight * curHeightRatio);
                                }
                                else
                                {
                                    if (pgWidth > 0)
                                    {
                                        PrintOnPageMode(curLineHeight * curHeightRatio);
                                    }
                                }

                                // The same bitmap prefix is walked a second time, now to draw each
                                // bitmap at the current position.
                                bmpStringConst = bmpString;
                                while (bmpStringConst.Length > 0)
                                {
                                    int i = bmpStringConst.IndexOf(ctrlCharBmpIdentifier);
                                    int j = bmpStringConst.IndexOf(ctrlCharBmpEndIdentifier);
                                    int k = Convert.ToInt32(bmpStringConst.Substring(i + 1, j - i - 1));
                                    BitmapInfo bi = (BitmapInfo)hsBitmap[k];
                                    WrapBitmap(Convert.ToInt32(k), currentXPos, yPos, "LINE");
                                    bmpStringConst = bmpStringConst.Substring(j + 1);
                                }

                                // The end position is taken after drawing, as in the row branch.
                                switch (align)
                                {
                                    case 1:
                                        leftXPosEnd = currentXPos;
                                        break;
                                    case 2:
                                        centerXPosEnd = currentXPos;
                                        break;
                                }
                            }

                            // Unlike the row branch, here yPos steps in every rotation mode.
                            if (formedLine != formedLineCount)
                            {
                                // A bitmap line advances by its height × the height ratio in use
                                // for this line.
                                yPos = yPos + (curLineHeight * curHeightRatio);
                                yPOSIncreased = true;
                                curLineHeight = lineHeight;
                                curHeightRatio = curVertScale;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Exceptions, including the size check above, reach the caller with their type
                // unchanged.
                throw ex;
            }
        }
        /// <summary>
        /// Lays out rows for Left90 and Right90 printing. The axes swap: yPos holds the position
        /// along the printed line, and currentXPos steps from one line to the next. With mode
        /// "LINE" sizes come from labelLength; any other mode uses pgHeight, pgYPos and pgHorPos.
        /// Only rows containing the row separator are handled, other rows are skipped, and there is
        /// no bitmap drawing in this method.
        /// </summary>
        private void ProcessMultiLineRotate(int formedLineCount, Hashtable hsFormatted, int align, string mode)
        {
            try
            {
                var arr = new string[hsFormatted.Count];
                for (int i = 0; i < hsFormatted.Count; i++)
                {
                    arr[i] = hsFormatted[i].ToString();
                }
                // As in the unrotated method, the passed count is replaced by the table size minus
                // one.
                formedLineCount = hsFormatted.Count - 1;

                // endOfPrintLocation is the far end for center and right placement,
                // adjustRotateMode the reference Left90 measures back from, endOfLabel the limit
                // for the right and overlap checks, and startOfPrintLocation the near margin used
                // as a clamp.
                int endOfLabel = 0;
                int endOfPrintLocation = 0;
                int startOfPrintLocation = xPosDefault;
                int adjustRotateMode = 0;

                if (mode == "LINE")
                {
                    endOfPrintLocation = pageWidth;
                    adjustRotateMode = labelLength;
                    // On non-continuous labels longer than 350 dots, LINE mode takes off the media
                    // gap. labelLength 600 with gap 24 gives 576 for both adjustRotateMode and
                    // endOfPrintLocation, while endOfLabel stays 600. A 300-dot label keeps 300.
                    if (labelLength > 350 && isContinuous == false)
                    {
                        adjustRotateMode = labelLength - nonContMediaGap;
                    }
                    endOfLabel = labelLength;
                    endOfPrintLocation = adjustRotateMode;
                    startOfPrintLocation = xPosDefault;
                }
                else
                {
                    endOfPrintLocation = pgWidth;
                    adjustRotateMode = pgHeight;
                    endOfLabel = pgHeight + pgYPos;
                    endOfPrintLocation = adjustRotateMode;
                    // In page mode Left90 takes pgHorPos as its margin and clears the shared
                    // field, so a later call starts from 0 unless pgHorPos is set again.
                    if (rotationMode.ToUpper() == "Left90".ToUpper())
                    {
                        startOfPrintLocation = pgHorPos;
                        pgHorPos = 0;
                        adjustRotateMode = adjustRotateMode + pgYPos;
                        if (isContinuous == false)
                        {
                            adjustRotateMode = adjustRotateMode - nonContMediaGap;
                            if (align == 2)
                            {
                                endOfLabel = endOfLabel + pgYPos;
                            }
                            endOfLabel = endOfLabel - nonContMediaGap;
                        }
                        else
                        {
                            if (align == 2)
                            {
                                endOfLabel = endOfLabel + pgYPos;
                            }
                        }
                    }
                    else
                    {
                        // Other rotations start at pgYPos + pgHorPos and clear pgHorPos too.
                        startOfPrintLocation = pgYPos + pgHorPos;
                        pgHorPos = 0;
                    }
                }

                // Non-continuous page mode takes the gap off endOfLabel once more, so Left90 loses
                // it twice. With pgHeight 400, pgYPos 50, gap 24 and center alignment: endOfLabel
                // is 450 + 50 − 24 − 24 = 452, and adjustRotateMode is 400 + 50 − 24 = 426.
                if (mode != "LINE")
                {
                    if (isContinuous == false)
                    {
                        endOfLabel = endOfLabel - nonContMediaGap;
                    }
                }

                for (int formedLine = 0; formedLine <= formedLineCount; formedLine++)
                {
                    if (arr[formedLine] != null)
                    {
                        // This is to calculate the starting x pos for each alignment.
                        if (arr[formedLine].IndexOf(ctrlCharRowSeparator) >= 0)
                        {
                            int lineLength = 0;
                            string[] multi = arr[formedLine].Split(ctrlCharRowSeparator);

                            // The width pass stops before the last segment, and at the first
                            // segment where field 4 or field 3 is positive. It has no separator
                            // check, so each earlier segment needs at least nine fields.
                            for (int start = 0; start < multi.Length - 1; start++)
                            {
                                string[] cols = multi[start].Split(ctrlCharColSeparator);
                                string data = cols[0];
                                int fontWidthRatio = Convert.ToInt32(cols[1]);
                                int barCodeDataLength = Convert.ToInt32(cols[8]);
                                int barCodeType = Convert.ToInt32(cols[3]);
                                int ctrlCode = Convert.ToInt32(cols[4]);
                                if (ctrlCode > 0 || barCodeType > 0)
                                {
                                    break;
                                }

                                lineLength = lineLength + (barCodeDataLength * fontWidthRatio * data.Length);
                            }

                            // The alignment arithmetic matches the unrotated path but measures
                            // against endOfPrintLocation. With 576 and lineLength 100, center is
                            // 288 − 50 = 238 and right is 476, both raised to startOfPrintLocation
                            // when smaller.
                            switch (align)
                            {
                                case 1:   //Left
                                    leftXPosStart = startOfPrintLocation;
                                    // In page mode a left row also resets startOfPrintLocation to
                                    // pgYPos for Right90 and to 0 otherwise. This changes the
                                    // clamp for later rows and the first-row center start.
                                    if (mode.ToUpper() == "PAGE")
                                    {
                                        if (rotationMode == "Right90")
                                        {
                                            startOfPrintLocation = pgYPos;
                                        }
                                        else
                                        {
                                            startOfPrintLocation = 0;
                                        }
                                    }
                                    break;
                                case 2:   //Center
                                    centerXPosStart = (endOfPrintLocation / 2) - (lineLength / 2);
                                    if (centerXPosStart < startOfPrintLocation)
                                    {
                                        centerXPosStart = startOfPrintLocation;

                                    }
                                    break;
                                case 3:   //Right
                                    rightXPosStart = (endOfPrintLocation - lineLength);
                                    if (rightXPosStart < startOfPrintLocation)
                                    {
                                        rightXPosStart = startOfPrintLocation;
                                    }
                                    break;
                            }

                            // Left90 counts along-line positions back from adjustRotateMode.
                            // Center and right add the media gap and are then capped. With
                            // adjustRotateMode 576, a center start of 238 and gap 24, yPos = 576 −
                            // 238 + 24 = 362. Right90 and any other mode use the start as it is.
                            if (rotationMode == "Left90")
                            {
                                switch (align)
                                {
                                    case 1:
                                        yPos = adjustRotateMode - leftXPosStart;
                                        break;
                                    case 2:
                                        yPos = adjustRotateMode - centerXPosStart;
                                        yPos = yPos + nonContMediaGap;
                                        if (yPos > adjustRotateMode)
                                        {
                                            yPos = adjustRotateMode;
                                        }
                                        break;
                                    case 3:
                                        yPos = adjustRotateMode - rightXPosStart;
                                        yPos = yPos + nonContMediaGap;
                                        // The right case tests against endOfLabel but falls back
                                        // to adjustRotateMode. A right start of 476 gives 576 −
                                        // 476 + 24 = 124, which is kept.
                                        if (yPos > endOfLabel)
                                        {
                                            yPos = adjustRotateMode;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                switch (align)
                                {
                                    case 1:
                                        yPos = leftXPosStart;
                                        break;
                                    case 2:
                                        yPos = centerXPosStart;
                                        break;
                                    case 3:
                                        yPos = rightXPosStart;
                                        break;
                                }
                            }

                            // On the first row an overlap moves the line position currentXPos by
                            // one current line height: Right90 subtracts it and other modes add
                            // it.
                            if (formedLine == 0)
                            {
                                switch (align)
                                {
                                    case 1:
                                        centerXPosStart = startOfPrintLocation;
                                        break;
                                    case 2:
                                        if (rotationMode == "Right90")
                                        {
                                            if ((leftXPosEnd > centerXPosStart) && (leftText.Length > 0) && (centerText.Length > 0))
                                            {
                                                currentXPos = currentXPos - (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                        }
                                        else
                                        {
                                            // Outside Right90 the earlier end is compared with
                                            // endOfLabel − start + gap. With endOfLabel 600,
                                            // center start 238 and gap 24 the limit is 386, so a
                                            // left end of 300 triggers the step.
                                            if ((leftXPosEnd < (endOfLabel - centerXPosStart + nonContMediaGap)) && (leftText.Length > 0) && (centerText.Length > 0))
                                            {
                                                currentXPos = currentXPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                        }
                                        break;
                                    case 3:
                                        if (rotationMode == "Right90")
                                        {
                                            if ((centerXPosEnd > rightXPosStart) && (centerText.Length > 0) && (rightText.Length > 0))
                                            {
                                                currentXPos = currentXPos - (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            else
                                            {
                                                // As in the unrotated path, left text is checked
                                                // against right text only when there is no center
                                                // text.
                                                if ((leftXPosEnd > rightXPosStart) && (centerText.Length == 0) && (rightText.Length > 0) && (leftText.Length > 0))
                                                {
                                                    currentXPos = currentXPos - (curLineHeight * curHeightRatio);
                                                    yPOSIncreased = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if ((centerXPosEnd < (endOfLabel - rightXPosStart + nonContMediaGap)) && (centerText.Length > 0) && (rightText.Length > 0))
                                            {
                                                currentXPos = currentXPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            else
                                            {
                                                if ((leftXPosEnd < (endOfLabel - rightXPosStart + nonContMediaGap)) && (centerText.Length == 0) && (rightText.Length > 0) && (leftText.Length > 0))
                                                {
                                                    currentXPos = currentXPos + (curLineHeight * curHeightRatio);
                                                    yPOSIncreased = true;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        // The height pass matches the unrotated one without bitmaps. Each segment
                        // before the last needs 11 fields, field 10 enlarges the barcode height,
                        // and height and ratio are maximised separately.
                        if (arr[formedLine].IndexOf(ctrlCharRowSeparator) >= 0)
                        {
                            string[] multirow = arr[formedLine].Split(ctrlCharRowSeparator);

                            for (int start = 0; start < multirow.Length - 1; start++)
                            {
                                string[] cols = multirow[start].Split(ctrlCharColSeparator);
                                string data = cols[0];
                                int fontWidthRatio = Convert.ToInt32(cols[1]);
                                int fontHeightRatio = Convert.ToInt32(cols[2]);
                                int underlined = Convert.ToInt32(cols[3]);
                                int fontHeight = Convert.ToInt32(cols[9]);
                                int barcodeHeight = Convert.ToInt32(cols[9]);
                                int operation = Convert.ToInt32(cols[4]);
                                int barcodeMultiplcationFactor = Convert.ToInt32(cols[10]);
                                if (barcodeMultiplcationFactor > 0) barcodeHeight = barcodeHeight + (barcodeMultiplcationFactor * thinknessFactor) + 5;
                                if (yPOSIncreased)
                                {
                                    yPOSIncreased = false;
                                    curLineHeight = barcodeHeight;
                                    curHeightRatio = fontHeightRatio;
                                }
                                else
                                {
                                    if (curLineHeight < barcodeHeight)
                                    {
                                        curLineHeight = barcodeHeight;
                                    }
                                    if (curHeightRatio < fontHeightRatio)
                                    {
                                        curHeightRatio = fontHeightRatio;
                                    }
                                }
                            }

                            // PrintOnRotate gets the mode and the finished row height before any
                            // run is drawn.
                            PrintOnRotate(mode, curLineHeight * curHeightRatio);

                            multirow = arr[formedLine].Split(ctrlCharRowSeparator);
                            for (int start = 0; start < multirow.Length - 1; start++)
                            {
                                string[] cols = multirow[start].Split(ctrlCharColSeparator);
                                string data = cols[0];
                                int fontWidthRatio = Convert.ToInt32(cols[1]);
                                int fontHeightRatio = Convert.ToInt32(cols[2]);
                                int underlined = Convert.ToInt32(cols[3]);
                                int fontHeight = Convert.ToInt32(cols[9]);
                                int barcodeHeight = Convert.ToInt32(cols[9]);
                                int charWidth = Convert.ToInt32(cols[8]);
                                int operation = Convert.ToInt32(cols[4]);
                                // A positive field 4 is applied on the line axis currentXPos:
                                // Left90 adds, Right90 subtracts, and other modes ignore it. With
                                // row height 30 and offset 10, a later Right90 segment with data
                                // moves −40, and the first segment with data moves −10.
                                if (operation > 0)
                                {
                                    if (rotationMode == "Left90")
                                    {
                                        if (data.Length > 0)
                                        {
                                            currentXPos += (curLineHeight * curHeightRatio);
                                        }

                                        if (start == 0)
                                        {
                                            currentXPos -= (curLineHeight * curHeightRatio);
                                        }
                                        currentXPos += operation;
                                    }
                                    if (rotationMode == "Right90")
                                    {
                                        if (data.Length > 0)
                                        {
                                            currentXPos -= (curLineHeight * curHeightRatio);
                                        }

                                        if (start == 0)
                                        {
                                            currentXPos += (curLineHeight * curHeightRatio);
                                        }
                                        currentXPos -= operation;
                                    }
                                }
                                // An offset, or a positive field 3, places this run on its own
                                // using its own width. The left, center and right starts repeat
                                // the row-level arithmetic.
                                if (operation > 0 || underlined > 0)
                                {
                                    int lineLength = data.Length * fontWidthRatio * charWidth;
                                    switch (align)
                                    {
                                        case 1:   //Left
                                            leftXPosStart = startOfPrintLocation;
                                            if (mode.ToUpper() == "PAGE")
                                            {
                                                if (rotationMode == "Right90")
                                                {
                                                    startOfPrintLocation = pgYPos;
                                                }
                                                else
                                                {
                                                    startOfPrintLocation = 0;
                                                }
                                            }
                                            break;
                                        case 2:   //Center
                                            centerXPosStart = (endOfPrintLocation / 2) - (lineLength / 2);
                                            if (centerXPosStart < startOfPrintLocation)
                                            {
                                                centerXPosStart = startOfPrintLocation;
                                            }
                                            break;
                                        case 3:   //Right
                                            rightXPosStart = (endOfPrintLocation - lineLength);
                                            if (rightXPosStart < startOfPrintLocation)
                                            {
                                                rightXPosStart = startOfPrintLocation;
                                            }
                                            break;
                                    }

                                    // Left90 takes positions back from adjustRotateMode, with the
                                    // gap and caps as before. Other modes use the start directly
                                    // for left and right, but adjustRotateMode − start for center:
                                    // 576 − 238 = 338.
                                    switch (align)
                                    {
                                        case 1:
                                            yPos = adjustRotateMode - leftXPosStart;
                                            if (rotationMode != "Left90")
                                            {
                                                yPos = leftXPosStart;
                                            }

                                            break;
                                        case 2:
                                            yPos = adjustRotateMode - centerXPosStart;
                                            yPos = yPos + nonContMediaGap;
                                            if (yPos > adjustRotateMode)
                                            {
                                                yPos = adjustRotateMode;
                                            }
                                            if (rotationMode != "Left90")
                                            {
                                                yPos = adjustRotateMode - centerXPosStart;
                                            }
                                            break;
                                        case 3:
                                            yPos = adjustRotateMode - rightXPosStart;
                                            yPos = yPos + nonContMediaGap;
                                            if (yPos > endOfLabel)
                                            {
                                                yPos = adjustRotateMode;
                                            }
                                            if (rotationMode != "Left90")
                                            {
                                                yPos = rightXPosStart;
                                            }
                                            break;
                                    }
                                    // The flag makes the next height measurement replace the
                                    // current height.
                                    yPOSIncreased = true;
                                }
                                string boldText = cols[5];
                                bool isBold = true;
                                // As in the unrotated method, only "FALSE" in any letter case
                                // turns bold off.
                                if (boldText.ToUpper() == "FALSE")
                                {
                                    isBold = false;
                                }
                                int thinknessFactor = Convert.ToInt32(cols[10]);
                                string fontFace = cols[6];
                                int fontSize = Convert.ToInt32(cols[7]);
                                // Field 8 is read here as charWidth, and the run goes to
                                // FormDataCenterJustify with the local thinknessFactor from field
                                // 10.
                                FormDataCenterJustify(data, fontWidthRatio, fontHeightRatio, barcodeHeight, fontFace, fontSize, charWidth, isBold, thinknessFactor);
                                // Ends are recorded from yPos, the along-line axis in these modes,
                                // so the first-row checks of a later call compare along-line
                                // positions.
                                switch (align)
                                {
                                    case 1:
                                        leftXPosEnd = yPos;
                                        break;
                                    case 2:
                                        centerXPosEnd = yPos;
                                        break;
                                }
                            }

                            // Between rows the line axis steps by the finished row height, up for
                            // Left90 and down otherwise. Height and ratio reset to lineHeight and
                            // curVertScale, and the flag makes the next row's first item replace
                            // them.
                            if (formedLine != formedLineCount)
                            {
                                if (rotationMode == "Left90")
                                {
                                    currentXPos = currentXPos + (curLineHeight * curHeightRatio);
                                }
                                else
                                {
                                    currentXPos = currentXPos - (curLineHeight * curHeightRatio);
                                }

                                yPOSIncreased = true;
                                curLineHeight = lineHeight;
                                curHeightRatio = curVertScale;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds one SETMAG command line, width magnification first and then height, ended by CR
        /// LF. Font face "0" doubles the height, so ("0", 2, 1) gives "SETMAG 2 2" and ("4", 2, 1)
        /// gives "SETMAG 2 1".
        /// </summary>
        private string GetMag(string fontFace, int widthRatio, int heightRatio)
        {
            int heightRatioTemp = fontFace == "0" ? heightRatio * 2 : heightRatio;
            return "SETMAG " + widthRatio.ToString() + " " + heightRatioTemp.ToString() + "\r\n";
        }
    }
}
