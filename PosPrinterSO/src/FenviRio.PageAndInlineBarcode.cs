/*
 * Turns formatted page-mode lines and inline barcode escape sequences into printer command text,
 * appended to the shared formattedData buffer. ProcessMultiLineForPage walks each formatted line
 * three times: once to measure its width and choose a start x for its alignment, once to find the
 * tallest bitmap or text row, and once to draw bitmaps through WrapBitmap and text through
 * FormDataCenterJustify, calling PrintOnPageMode with the line height before drawing. Positions
 * and heights live in shared fields such as currentXPos, yPos, curLineHeight, curHeightRatio and
 * yPOSIncreased, so each call continues from where the previous one stopped. FormDataCenterJustify
 * emits magnification, bold, underline and TEXT commands, and only sends style commands when they
 * differ from the previous ones. Barcode escapes are parsed by GetInlineBarcodeInfo into a
 * BarcodeInfo, whose string fields are then mapped to symbology and text-position enums before
 * BarcodeDataForm builds the barcode commands.
 */
using System;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using DotNet.Printing.Comutility.Barcode;

namespace PosPrinterSO
{
    public partial class FenviRio : PosPrinterBase
    {
        #region Private Methods
        #region ProcessMultiLine Methods
        /// <summary>
		/// Sub method for ProcessMultiLine. Sets the start x-coordinate for left, right or centre alignment.
		/// </summary>
		/// <returns>None.</returns>
        private void ProcessMultiLineForPage(int formedLineCount, Hashtable hsFormatted, int align)
        {
            // Lays out one block of formatted lines for a single alignment (1 left, 2 center, 3
            // right, as the switches use them) and appends their drawing commands. For each line
            // it measures the width and sets rightXPosStart, leftXPosStart or centerXPosStart. On
            // the first line it checks whether the block would overlap the end positions that
            // leftXPosEnd or centerXPosEnd hold from drawing with another alignment, and if so it
            // moves yPos by one line. It then fixes the line height, passes it to PrintOnPageMode,
            // draws, and advances yPos between lines but not after the last one.
            try
            {
                // Values are read with integer keys 0 to Count-1, so hsFormatted must hold one
                // entry for each consecutive index. A missing index makes ToString fail on null.
                string[] arrFormattedKeys = new string[hsFormatted.Count];

                for (int iCnt = 0; iCnt < hsFormatted.Count; iCnt++)
                {
                    arrFormattedKeys[iCnt] = hsFormatted[iCnt].ToString();
                }
                // The incoming formedLineCount is replaced by the index of the last line. It is
                // later compared with t1 so that the yPos advance is skipped after the last line.
                formedLineCount = hsFormatted.Count - 1;

                for (int t1 = 0; t1 < formedLineCount + 1; t1++)
                {
                    if (arrFormattedKeys[t1] != null)
                    {
                        // A line that holds the row separator is a mix of rows, each optionally
                        // led by bitmap markers and followed by column fields. A line without it
                        // is handled in the else branch as bitmaps only.
                        if (arrFormattedKeys[t1].IndexOf(ctrlCharRowSeparator.ToString()) >= 0)
                        {
                            // First pass: sum the widths of the line's bitmaps and plain text rows
                            // so the line can be placed for its alignment.
                            int imgTotalWidth = 0;
                            string[] rowsInAline = arrFormattedKeys[t1].Split(ctrlCharRowSeparator);
                            // The last split element, which follows the final row separator, is
                            // not measured.
                            for (int i = 0; i < rowsInAline.Length - 1; i++)
                            {
                                if (rowsInAline[i].IndexOf(ctrlCharBmpIdentifier) == 0)
                                {
                                    // Bitmap markers sit at the start of a row, each made of the
                                    // identifier, a decimal index into hsBitmap and the end
                                    // identifier. The prefix taken here runs through the last end
                                    // identifier, so several adjacent markers are read together.
                                    string bitmapString = rowsInAline[i].Substring(0, rowsInAline[i].LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                    string innerString = bitmapString;
                                    int imgWidth = 0;


                                    // Consumes one marker per iteration. The digits between the
                                    // identifier and the first end identifier are parsed with
                                    // Convert.ToInt32, so a non-numeric or empty index throws.
                                    // Each bitmap adds its width plus bitmapWidthIncrement: two
                                    // bitmaps of width 100 and 60 with an increment of 4 add 168.
                                    while (innerString.Length > 0)
                                    {
                                        string bitmapInfo;
                                        int sIndex = innerString.IndexOf(ctrlCharBmpIdentifier);
                                        int eIndex = innerString.IndexOf(ctrlCharBmpEndIdentifier);
                                        bitmapInfo = innerString.Substring(sIndex + 1, eIndex - sIndex - 1);
                                        int index = Convert.ToInt32(bitmapInfo);

                                        BitmapInfo objBmp = (BitmapInfo)hsBitmap[index];
                                        imgWidth = objBmp.width + bitmapWidthIncrement;

                                        imgTotalWidth += imgWidth;
                                        innerString = innerString.Substring(eIndex + 1);


                                    }
                                    // The markers are stripped so the rest of the row can be split
                                    // into its column fields.
                                    rowsInAline[i] = rowsInAline[i].Replace(bitmapString, string.Empty);
                                }
                                if (i == rowsInAline.Length - 1)
                                {
                                    i = rowsInAline.Length;
                                }
                                else
                                {
                                    // Column layout as this method reads it: 0 text, 1 width
                                    // multiplier, 2 height multiplier, 3 underline value, 4 bitmap
                                    // height, 5 bold, 6 font face, 7 font size, 8 per-character
                                    // width used in x arithmetic, 9 line height, 10 underline
                                    // thickness. A row with fewer fields makes the index read
                                    // throw.
                                    string[] colsInRow = rowsInAline[i].Split(ctrlCharColSeparator);
                                    string testMultiData = colsInRow[0];
                                    int testMulWidthMultiplier = Convert.ToInt32(colsInRow[1]);
                                    // The width here multiplies column 8, not column 2, by the
                                    // width multiplier and the text length. Text "TOTAL" with
                                    // multiplier 2 and column 8 equal to 12 adds 5 × 2 × 12 = 120.
                                    int testMulHeightMultiplier = Convert.ToInt32(colsInRow[8]); ;
                                    int testMultiUnderline = Convert.ToInt32(colsInRow[3]);
                                    int mulMultCurrBitmapHeight = Convert.ToInt32(colsInRow[4]);

                                    // Measuring stops at the first row that carries a bitmap
                                    // height or an underline, because the drawing pass re-places
                                    // such rows from xPosDefault. Widths from that row onward do
                                    // not count toward the start x.
                                    if (mulMultCurrBitmapHeight > 0 || testMultiUnderline > 0)
                                    {
                                        i = rowsInAline.Length;
                                    }
                                    else
                                    {
                                        imgTotalWidth += testMulHeightMultiplier * testMulWidthMultiplier * testMultiData.Length;
                                    }
                                }
                            }

                            // Start x for each alignment. Right is pgWidth - pgXPos - width, so
                            // pgWidth 576, pgXPos 0 and width 200 give 376. Center is (pgWidth -
                            // pgXPos)/2 - width/2 with integer division, so 576, 16 and 100 give
                            // 280 - 50 = 230. Both are raised to pgXPos when the line is wider
                            // than the space.
                            switch (align)
                            {
                                case 3:
                                    rightXPosStart = pgWidth - pgXPos - imgTotalWidth;
                                    if (rightXPosStart < pgXPos)
                                        rightXPosStart = pgXPos;
                                    break;
                                case 1:
                                    // The left start adds the horizontal offset pgHorPos to pgXPos
                                    // when unrotated, and uses pgHorPos alone under any rotation.
                                    // pgHorPos is then zeroed so a later line does not receive the
                                    // offset again.
                                    if (rotationMode == string.Empty)
                                    {
                                        leftXPosStart = pgXPos + pgHorPos;
                                    }
                                    else
                                    {
                                        leftXPosStart = pgHorPos;
                                    }
                                    pgHorPos = 0;
                                    break;
                                case 2:
                                    centerXPosStart = (pgWidth - pgXPos) / 2 - imgTotalWidth / 2;
                                    if (centerXPosStart < pgXPos)
                                        centerXPosStart = pgXPos;
                                    break;
                            }

                            // Rotate180 mirrors the start across the page with currentXPos =
                            // pgWidth + pgXPos - start. A right start of 376 on a 576 page with
                            // pgXPos 0 becomes 200.
                            switch (align)
                            {
                                case 3:
                                    currentXPos = rightXPosStart;
                                    if (rotationMode == "Rotate180")
                                    {
                                        currentXPos = pgWidth + pgXPos - rightXPosStart;
                                    }

                                    break;
                                case 1:
                                    currentXPos = leftXPosStart;
                                    if (rotationMode == "Rotate180")
                                    {
                                        currentXPos = pgWidth + pgXPos - leftXPosStart;
                                    }
                                    break;
                                case 2:
                                    currentXPos = centerXPosStart;
                                    if (rotationMode == "Rotate180")
                                    {
                                        currentXPos = pgWidth + pgXPos - centerXPosStart;
                                    }
                                    break;
                            }


                            // Only the first line of the block tests for collision with text
                            // already drawn by another alignment, using the end fields and the
                            // lengths of leftText, centerText and rightText. On overlap, yPos
                            // moves by curLineHeight × curHeightRatio and yPOSIncreased tells the
                            // height pass to start fresh.
                            if (t1 == 0)
                            {
                                switch (align)
                                {
                                    case 1:
                                        centerXPosStart = pgXPos;
                                        break;
                                    case 3:
                                        // Under Rotate180, x runs backwards, so overlap shows as
                                        // an end position smaller than currentXPos, and the line
                                        // moves by decreasing yPos.
                                        if (rotationMode == "Rotate180")
                                        {
                                            if (centerXPosEnd < currentXPos && centerText.Length > 0 && rightText.Length > 0)
                                            {
                                                yPos -= (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            else if (leftXPosEnd < currentXPos && centerText.Length == 0 && rightText.Length > 0 && leftText.Length > 0)
                                            {
                                                yPos -= (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                        }
                                        else
                                        {
                                            // Right text is moved when center text ended past the
                                            // right start, or, with no center text, when left text
                                            // ended past it. With centerXPosEnd 400,
                                            // rightXPosStart 376 and both texts present, yPos
                                            // grows by one line height times ratio.
                                            if (centerXPosEnd > rightXPosStart && centerText.Length > 0 && rightText.Length > 0)
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            else if (leftXPosEnd > rightXPosStart && centerText.Length == 0 && rightText.Length > 0 && leftText.Length > 0)
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                        }

                                        break;
                                    case 2:
                                        if (rotationMode == "Rotate180")
                                        {
                                            if (leftXPosEnd < currentXPos && leftText.Length > 0 && centerText.Length > 0)
                                            {
                                                yPos -= (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                        }
                                        else
                                        {
                                            // Center text is moved when left text ended past the
                                            // center start and both left and center text exist.
                                            if (leftXPosEnd > centerXPosStart && leftText.Length > 0 && centerText.Length > 0)
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                        }

                                        break;
                                }
                            }
                        }
                        // The start selection is repeated here, outside the row-separator test, so
                        // currentXPos is set for both kinds of line before their own handling.
                        switch (align)
                        {
                            case 3:
                                currentXPos = rightXPosStart;
                                if (rotationMode == "Rotate180")
                                {
                                    currentXPos = pgWidth + pgXPos - rightXPosStart;
                                }
                                break;
                            case 1:
                                currentXPos = leftXPosStart;
                                if (rotationMode == "Rotate180")
                                {
                                    currentXPos = pgWidth + pgXPos - leftXPosStart;
                                }
                                break;
                            case 2:
                                currentXPos = centerXPosStart;
                                if (rotationMode == "Rotate180")
                                {
                                    currentXPos = pgWidth + pgXPos - centerXPosStart;
                                }
                                break;
                        }

                        // Second pass: find the line height as curLineHeight × curHeightRatio from
                        // its bitmaps and text rows.
                        if (arrFormattedKeys[t1].IndexOf(ctrlCharRowSeparator.ToString()) >= 0)
                        {
                            Char[] cr = { ctrlCharRowSeparator };
                            string[] rowsInAline = arrFormattedKeys[t1].Split(cr);
                            for (int r = 0; r <= rowsInAline.Length - 1; r++)
                            {
                                if (rowsInAline[r].IndexOf(ctrlCharBmpIdentifier) == 0)
                                {
                                    string bitmapString = rowsInAline[r].Substring(0, rowsInAline[r].LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                    string innerString = bitmapString;
                                    while (innerString.Length > 0)
                                    {
                                        string bitmapInfo;
                                        int sIndex = innerString.IndexOf(ctrlCharBmpIdentifier);
                                        int eIndex = innerString.IndexOf(ctrlCharBmpEndIdentifier);
                                        bitmapInfo = innerString.Substring(sIndex + 1, eIndex - sIndex - 1);
                                        int index = Convert.ToInt32(bitmapInfo);
                                        BitmapInfo objBmp = (BitmapInfo)hsBitmap[index];
                                        int imgHeight = 0;
                                        // Markers are parsed as in the width pass. Each bitmap
                                        // counts as its height plus bitmapHeightIncrement.
                                        imgHeight = objBmp.height + bitmapHeightIncrement; 
                                        
                                        // When yPOSIncreased is set, the first bitmap replaces
                                        // curLineHeight outright, clears the flag and leaves the
                                        // ratio unchanged. Otherwise a bitmap taller than
                                        // curLineHeight × curHeightRatio replaces the height and
                                        // resets the ratio to 1, so 24 × 2 = 48 against a bitmap
                                        // of 60 becomes 60 × 1.
                                        if (yPOSIncreased)
                                        {
                                            yPOSIncreased = false;
                                            curLineHeight = imgHeight;
                                        }
                                        else
                                        {
                                            if ((curLineHeight * curHeightRatio) < imgHeight)
                                            {
                                                curLineHeight = imgHeight;
                                                curHeightRatio = 1;
                                            }
                                        }
                                        innerString = innerString.Substring(eIndex + 1);
                                    }
                                    rowsInAline[r] = rowsInAline[r].Replace(bitmapString, string.Empty);
                                }
                                // The last split element is not split into columns; setting r to
                                // the length ends the loop.
                                if (r == rowsInAline.Length - 1)
                                {
                                    r = rowsInAline.Length;
                                }
                                else
                                {
                                    // Here column 2 supplies the height multiplier, while the
                                    // width pass used column 8. Column 9 is the base line height
                                    // for the row.
                                    string[] colsInRow = rowsInAline[r].Split(ctrlCharColSeparator);
                                    string testMultiData = colsInRow[0];
                                    int testMulWidthMultiplier = Convert.ToInt32(colsInRow[1]);
                                    int testMulHeightMultiplier = Convert.ToInt32(colsInRow[2]);
                                    int testMultiUnderline = Convert.ToInt32(colsInRow[3]);
                                    int testMulLineHeight = Convert.ToInt32(colsInRow[9]);
                                    int currLinecurrHeight = Convert.ToInt32(colsInRow[9]);
                                    int currFontSize = Convert.ToInt32(colsInRow[8]);
                                    // An underline thickness enlarges the row height by thickness
                                    // × thinknessFactor + 5. Line height 24, thickness 2 and a
                                    // factor of 3 give 24 + 6 + 5 = 35.
                                    int mulUnderlineThickness = Convert.ToInt32(colsInRow[10]);	//Thickness of Underline
                                    if (mulUnderlineThickness > 0)
                                        testMulLineHeight = testMulLineHeight + (mulUnderlineThickness * (thinknessFactor)) + (5);

                                    // Height and ratio are maximised separately over the rows,
                                    // except right after an advance, where the first row sets
                                    // both. Rows of 24 × 1 and 20 × 2 give 24 × 2 = 48, which is
                                    // larger than either row's own product.
                                    if (yPOSIncreased)
                                    {
                                        yPOSIncreased = false;
                                        curLineHeight = testMulLineHeight;
                                        curHeightRatio = testMulHeightMultiplier;
                                    }
                                    else
                                    {
                                        if (curLineHeight < testMulLineHeight)
                                            curLineHeight = testMulLineHeight;
                                        if (curHeightRatio < testMulHeightMultiplier)
                                            curHeightRatio = testMulHeightMultiplier;
                                    }

                                }
                            }
                            // The full line height goes to PrintOnPageMode before any part of the
                            // line is drawn, so every height adjustment above must be complete
                            // first.
                            PrintOnPageMode(curLineHeight * curHeightRatio);

                            // Third pass: the line is split again from the original string,
                            // because the height pass stripped bitmap markers from the entries of
                            // its own array.
                            rowsInAline = arrFormattedKeys[t1].Split(ctrlCharRowSeparator);

                            for (int r = 0; r <= rowsInAline.Length - 1; r++)
                            {
                                if (rowsInAline[r].IndexOf(ctrlCharBmpIdentifier) == 0)
                                {
                                    string bitmapString = rowsInAline[r].Substring(0, rowsInAline[r].LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                    string innerString = bitmapString;
                                    while (innerString.Length > 0)
                                    {
                                        string bitmapInfo;
                                        int sIndex = innerString.IndexOf(ctrlCharBmpIdentifier);
                                        int eIndex = innerString.IndexOf(ctrlCharBmpEndIdentifier);
                                        bitmapInfo = innerString.Substring(sIndex + 1, eIndex - sIndex - 1);
                                        int index = Convert.ToInt32(bitmapInfo);
                                        BitmapInfo objBmp = (BitmapInfo)hsBitmap[index];
                                        WrapBitmap(Convert.ToInt32(index), currentXPos, yPos, "PAGE");
                                        innerString = innerString.Substring(eIndex + 1);
                                        // After each bitmap, the left or center end field takes
                                        // currentXPos so the collision test of later blocks can
                                        // see it. Right-aligned blocks record no end.
                                        switch (align)
                                        {
                                            case 3:
                                                break;
                                            case 1:
                                                leftXPosEnd = currentXPos;
                                                break;
                                            case 2:
                                                centerXPosEnd = currentXPos;
                                                break;
                                        }
                                    }
                                    rowsInAline[r] = rowsInAline[r].Replace(bitmapString, string.Empty);
                                }

                                if (r == rowsInAline.Length - 1)
                                {
                                    r = rowsInAline.Length;
                                }
                                else
                                {
                                    string[] colsInRow = rowsInAline[r].Split(ctrlCharColSeparator);
                                    string testMultiData = colsInRow[0];
                                    int testMulWidthMultiplier = Convert.ToInt32(colsInRow[1]);
                                    int testMulHeightMultiplier = Convert.ToInt32(colsInRow[2]);
                                    int testMultiUnderline = Convert.ToInt32(colsInRow[3]);
                                    int testMulLineHeight = Convert.ToInt32(colsInRow[9]);
                                    int currLinecurrHeight = Convert.ToInt32(colsInRow[9]);
                                    int mulUnderlineThickness = Convert.ToInt32(colsInRow[10]);	//Thickness of Underline
                                    int mulMultCurrBitmapHeight = Convert.ToInt32(colsInRow[4]);
                                    int fontSizeVertMul = Convert.ToInt32(colsInRow[8]);

                                    if (mulMultCurrBitmapHeight > 0)
                                    {
                                        if (rotationMode == string.Empty)
                                        {
                                            if (testMultiData.Length > 0)
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                            }
                                            if (r == 0)
                                            {
                                                yPos = yPos - (curLineHeight * curHeightRatio);
                                            }
                                            yPos += mulMultCurrBitmapHeight;
                                        }
                                        else
                                        {
                                            if (testMultiData.Length > 0)
                                            {
                                                yPos -= (curLineHeight * curHeightRatio);
                                            }
                                            if (r == 0)
                                            {
                                                yPos += (curLineHeight * curHeightRatio);
                                            }
                                            yPos -= mulMultCurrBitmapHeight;
                                        }
                                    }

                                    // Rows with a bitmap height or an underline are re-placed from
                                    // xPosDefault and pageWidth, using a width of length × width
                                    // multiplier × column 8. With pageWidth 576, xPosDefault 0,
                                    // five characters, multiplier 1 and column 8 equal to 12, left
                                    // gives 0, center 288 - 30 = 258, and any other alignment 576
                                    // - 60 = 516. Rotate180 then mirrors with pgWidth + pgXPos.
                                    if (mulMultCurrBitmapHeight > 0 || testMultiUnderline > 0)
                                    {
                                        switch (align)
                                        {
                                            case 1:
                                                currentXPos = xPosDefault;
                                                if (rotationMode == "Rotate180")
                                                {
                                                    currentXPos = pgWidth + pgXPos - xPosDefault;
                                                }
                                                break;
                                            case 2:
                                                currentXPos = (pageWidth - xPosDefault) / 2 - testMultiData.Length * testMulWidthMultiplier * fontSizeVertMul / 2;

                                                if (rotationMode == "Rotate180")
                                                {
                                                    currentXPos = pgWidth + pgXPos - currentXPos;
                                                }

                                                break;
                                            default:
                                                currentXPos = pageWidth - xPosDefault - testMultiData.Length * testMulWidthMultiplier * fontSizeVertMul;
                                                if (rotationMode == "Rotate180")
                                                {
                                                    currentXPos = pgWidth + pgXPos - currentXPos;
                                                }
                                                break;
                                        }
                                    }

                                    // Any bold field other than "FALSE", in any letter case and
                                    // including an empty one, counts as bold.
                                    string boldText = colsInRow[5];
                                    bool isBold = true;
                                    if (boldText.ToUpper() == "FALSE")
                                    {
                                        isBold = false;
                                    }
                                    string testFontFace = colsInRow[6];
                                    int testFontSize = Convert.ToInt32(colsInRow[7]);

                                    // Column 9 is passed as the text line height without the
                                    // underline padding added in the height pass, and column 8 as
                                    // the per-character width. The call appends the commands and
                                    // moves currentXPos, or xPos and yPos in the 90-degree modes.
                                    FormDataCenterJustify(testMultiData, testMulWidthMultiplier, testMulHeightMultiplier, currLinecurrHeight, testFontFace, testFontSize, fontSizeVertMul, isBold, mulUnderlineThickness);

                                    // The end fields record where this text stopped, for the
                                    // collision test of later blocks.
                                    switch (align)
                                    {
                                        case 3:
                                            break;
                                        case 1:
                                            leftXPosEnd = currentXPos;
                                            break;
                                        case 2:
                                            centerXPosEnd = currentXPos;
                                            break;
                                    }
                                }

                            }
                            // Between lines, yPos moves by the finished height, decreasing only
                            // under Rotate180. yPOSIncreased is set, and the height returns to
                            // lineHeight and curVertScale. After the last line, yPos is not moved
                            // here.
                            if (t1 != formedLineCount)
                            {
                                if (rotationMode == "Rotate180")
                                {
                                    yPos -= (curLineHeight * curHeightRatio);
                                }
                                else
                                {
                                    yPos = yPos + (curLineHeight * curHeightRatio);
                                }
                                yPOSIncreased = true;
                                curLineHeight = lineHeight;
                                curHeightRatio = curVertScale;
                            }
                        }
                        else
                        {
                            // A line without a row separator is treated as bitmap markers only,
                            // and its width is summed as in the first pass. With no end marker the
                            // prefix is empty and nothing is measured.
                            string bufferString = arrFormattedKeys[t1];
                            int imgTotalWidth = 0;
                            string bitmapString = bufferString.Substring(0, bufferString.LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                            string innerString = bitmapString;
                            while (innerString.Length > 0)
                            {
                                string bitmapInfo;
                                int sIndex = innerString.IndexOf(ctrlCharBmpIdentifier);
                                int eIndex = innerString.IndexOf(ctrlCharBmpEndIdentifier);
                                bitmapInfo = innerString.Substring(sIndex + 1, eIndex - sIndex - 1);
                                int index = Convert.ToInt32(bitmapInfo);

                                BitmapInfo objBmp = (BitmapInfo)hsBitmap[index];
                                imgTotalWidth = imgTotalWidth + objBmp.width + bitmapWidthIncrement;

                                innerString = innerString.Substring(eIndex + 1);
                            }

                            // Only a line that begins with a marker is placed and drawn. Otherwise
                            // only the yPos advance below applies.
                            if (arrFormattedKeys[t1].IndexOf(ctrlCharBmpIdentifier) == 0)
                            {
                                // This branch computes the start from pageWidth and xPosDefault
                                // instead of pgWidth and pgXPos. Left takes xPosDefault without
                                // adding pgHorPos, and pgHorPos is left as it is. Right is
                                // pageWidth - xPosDefault - width, raised to xPosDefault if
                                // smaller.
                                switch (align)
                                {
                                    case 3:
                                        rightXPosStart = pageWidth - xPosDefault - imgTotalWidth;
                                        if (rightXPosStart < xPosDefault)
                                            rightXPosStart = xPosDefault;
                                        break;
                                    case 1:
                                        leftXPosStart = xPosDefault;
                                        break;
                                    case 2:
                                        centerXPosStart = (pageWidth - xPosDefault) / 2 - imgTotalWidth / 2;
                                        if (centerXPosStart < xPosDefault)
                                            centerXPosStart = xPosDefault;
                                        break;
                                }

                                // Rotate180 mirrors the start here as pageWidth - start, so with
                                // pageWidth 576 a center start of 238 becomes 338.
                                switch (align)
                                {
                                    case 3:
                                        currentXPos = rightXPosStart;
                                        if (rotationMode == "Rotate180")
                                        {
                                            currentXPos = pageWidth - rightXPosStart;
                                        }
                                        break;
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
                                }

                                // In this branch the first-line collision test has no Rotate180
                                // variant. It compares in the unrotated direction and increases
                                // yPos.
                                if (t1 == 0)
                                {
                                    switch (align)
                                    {
                                        case 1:
                                            centerXPosStart = xPosDefault;
                                            break;
                                        case 3:
                                            if (centerXPosEnd > rightXPosStart && centerText.Length > 0 && rightText.Length > 0)
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            else if (leftXPosEnd > rightXPosStart && centerText.Length == 0 && rightText.Length > 0 && leftText.Length > 0)
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }
                                            break;
                                        case 2:
                                            if (leftXPosEnd > centerXPosStart && leftText.Length > 0 && centerText.Length > 0)
                                            {
                                                yPos = yPos + (curLineHeight * curHeightRatio);
                                                yPOSIncreased = true;
                                            }

                                            break;
                                    }
                                }

                                // The height pass for bitmap-only lines follows the same rules as
                                // for bitmap rows in mixed lines.
                                bitmapString = bufferString.Substring(0, bufferString.LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                innerString = bitmapString;
                                while (innerString.Length > 0)
                                {
                                    string bitmapInfo;
                                    int sIndex = innerString.IndexOf(ctrlCharBmpIdentifier);
                                    int eIndex = innerString.IndexOf(ctrlCharBmpEndIdentifier);
                                    bitmapInfo = innerString.Substring(sIndex + 1, eIndex - sIndex - 1);
                                    int index = Convert.ToInt32(bitmapInfo);

                                    BitmapInfo objBmp = (BitmapInfo)hsBitmap[index];

                                    int imgHeight = objBmp.height + bitmapHeightIncrement;
                                        
                                    if (yPOSIncreased)
                                    {
                                        yPOSIncreased = false;
                                        curLineHeight = imgHeight;
                                    }
                                    else
                                    {
                                        if ((curLineHeight * curHeightRatio) < imgHeight)
                                        {
                                            curLineHeight = imgHeight;
                                            curHeightRatio = 1;
                                        }
                                    }
                                    innerString = innerString.Substring(eIndex + 1);
                                }
                                // The final height is passed to PrintOnPageMode before any bitmap
                                // of the line is drawn.
                                PrintOnPageMode(curLineHeight * curHeightRatio);

                                bitmapString = bufferString.Substring(0, bufferString.LastIndexOf(ctrlCharBmpEndIdentifier) + 1);
                                innerString = bitmapString;
                                while (innerString.Length > 0)
                                {
                                    string bitmapInfo;
                                    int sIndex = innerString.IndexOf(ctrlCharBmpIdentifier);
                                    int eIndex = innerString.IndexOf(ctrlCharBmpEndIdentifier);
                                    bitmapInfo = innerString.Substring(sIndex + 1, eIndex - sIndex - 1);
                                    int index = Convert.ToInt32(bitmapInfo);
                                    BitmapInfo objBmp = (BitmapInfo)hsBitmap[index];
                                    WrapBitmap(Convert.ToInt32(index), currentXPos, yPos, "PAGE");
                                    innerString = innerString.Substring(eIndex + 1);
                                }

                                // The end position is recorded once after all bitmaps, not after
                                // each one as in the mixed-row branch.
                                switch (align)
                                {
                                    case 3:
                                        break;
                                    case 1:
                                        leftXPosEnd = currentXPos;
                                        break;
                                    case 2:
                                        centerXPosEnd = currentXPos;
                                        break;
                                }
                            }

                            // The step here uses curLineHeight × curVertScale whatever
                            // curHeightRatio holds. With a height of 60 and curVertScale 2, yPos
                            // moves by 120.
                            if (t1 != formedLineCount)
                            {
                                if (rotationMode == "Rotate180")
                                {
                                    yPos -= (curLineHeight * curVertScale);
                                }
                                else
                                {
                                    yPos += (curLineHeight * curVertScale);
                                }
                                yPOSIncreased = true;
                                curLineHeight = lineHeight;
                                curHeightRatio = curVertScale;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region FormDataForCenterJustify Method
        /// <summary>
        /// Forms the printer text commands at the current position.
        /// </summary>
		/// <param name="data">Text</param>
		/// <param name="widthRatio">Ratio of expansion of the original size per character horizontally.</param>
		/// <param name="heightRatio">Ratio of expansion of the original size per character vertically.</param>
        /// <param name="lineHeight">lineHeight.</param>
		/// <param name="fontFace">name of the alphabet font to be used for printing it.</param>
		/// <param name="fontSize">Size of the font.</param>
		/// <param name="totalCharWidth">Total width of the character.</param>
		/// <param name="isBold">boolean value indicating whether the text to printed should be bold or not.</param>
		/// <param name="underlineThickness">Thickness of the underline; no underline when zero.</param>
		/// <returns>None.</returns>
        private void FormDataCenterJustify(string data, int widthRatio, int heightRatio, int lineHeight, string fontFace, int fontSize, int totalCharWidth, bool isBold, int underlineThickness)
		{
			// Appends the commands for one run of text at currentXPos and yPos to formattedData,
			// then moves the position past it. Style commands come first and depend only on the
			// prev* fields, so they are emitted even when data is empty. Underline and TEXT follow
			// only for non-empty data. Because changes are detected only against the prev* fields,
			// resetting those fields forces the next call to resend magnification and bold.
			try
			{
                // The TEXT and LINE commands take the horizontal position first.
                int textY = yPos;
                int textX = currentXPos;
                string curRotationMode = string.Empty;
                // The rotation suffix is appended to the TEXT keyword: Rotate180 gives TEXT180,
                // Left90 TEXT90, Right90 TEXT270, and no rotation plain TEXT. Any other
                // rotationMode value also gives plain TEXT, but then no underline is drawn and the
                // position is not advanced.
                switch (rotationMode)
                {
                    case "Rotate180":
                        curRotationMode = "180";
                        textX = currentXPos;
                        break;

                    case "Left90":
                        curRotationMode = "90";
                        break;

                    case "Right90":
                        curRotationMode = "270";
                        break;
                    case "":
                        textY = yPos;
                        break;
                }

                currFontFace = fontFace;
                // GetMag output is sent only when the width ratio, height ratio or font face
                // differs from the last call. Consecutive runs in the same style therefore share
                // one magnification command.
                if ((widthRatio != prevHorzScale || heightRatio != prevVertScale || prevFontFace != currFontFace))
                {
                    formattedData.Append(GetMag(currFontFace, widthRatio, heightRatio));
                }
                // Bold is switched with SETBOLD 2 or SETBOLD 0 only when it changes from the
                // previous call.
                if (isBold != prevIsBold)
                {
                    if (isBold)
                    {
                        formattedData.Append("SETBOLD 2\r\n");
                    }
                    else
                    {
                        formattedData.Append("SETBOLD 0\r\n");
                    }
                }
                prevIsBold = isBold;
                prevHorzScale = widthRatio;
                prevVertScale = heightRatio;
                prevFontFace = fontFace;

                // Empty text stops here, after the state fields are updated, so a style can be set
                // without printing anything.
                if (data.Length == 0)
                    return;

                if (underlineThickness > 0)
                {
                    switch (rotationMode)
                    {
                        // Under Rotate180 the line lies on the other side of yPos, is offset by
                        // its own thickness and runs toward smaller x. The 90-degree modes swap
                        // the roles of x and y: Left90 runs toward smaller y and Right90 toward
                        // larger y.
                        case "Rotate180":
                            formattedData.Append("LINE " + textX.ToString() + " " + (yPos - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " " + (textX - data.Length * totalCharWidth * widthRatio).ToString() + " " + (yPos - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " " + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;
                        case "Left90":
                            formattedData.Append("LINE " + (textX + lineHeight * heightRatio).ToString() + " " + textY.ToString() + " " + (textX + lineHeight * heightRatio).ToString() + " " + (textY - data.Length * totalCharWidth * widthRatio).ToString() + " " + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;
                        case "Right90":
                            formattedData.Append("LINE " + (textX - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " " + textY.ToString() + " " + (textX - lineHeight * heightRatio - underlineThickness * heightRatio * thinknessFactor).ToString() + " " + (textY + data.Length * totalCharWidth * widthRatio).ToString() + " " + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;
                        case "":
                            formattedData.Append("LINE " + textX.ToString() + " " + (textY + lineHeight * heightRatio).ToString() + " " + (textX + data.Length * totalCharWidth * widthRatio).ToString() + " " + (textY + lineHeight * heightRatio).ToString() + " " + (underlineThickness * heightRatio * thinknessFactor).ToString() + "\r\n");
                            break;
                    }
                }

                // The TEXT command carries the font face, the size, two spaces, x, y and the text
                // unchanged, ended by CR LF like every command in the buffer.
                formattedData.Append("TEXT" + curRotationMode + " " + fontFace + " " + fontSize.ToString() + "  " + textX.ToString() + " " + textY.ToString() + " " + data + "\r\n");
                // The position advances by length × totalCharWidth × widthRatio. Five characters
                // at 12 × 2 move currentXPos from 300 to 420 unrotated, or to 180 under Rotate180.
                // The 90-degree modes copy textX into xPos and move yPos instead, leaving
                // currentXPos unchanged.
                switch (rotationMode)
                {
                    case "Rotate180":
                        currentXPos = textX - data.Length * totalCharWidth * widthRatio;
                        break;
                    case "Left90":
                        xPos = textX;
                        yPos = textY - data.Length * totalCharWidth * widthRatio;
                        break;
                    case "Right90":
                        xPos = textX;
                        yPos = textY + data.Length * totalCharWidth * widthRatio;
                        break;
                    case "":
                        currentXPos = textX + data.Length * totalCharWidth * widthRatio;
                        break;
                }
            }
			catch(Exception exp)		
			{
				throw exp;
			}
		}
        #endregion

        #region InLine Barcode Methods

        /// <summary>
        /// Parses an inline barcode escape into a BarcodeInfo whose fields start as "-". The escape
        /// is a series of keyword letters, each followed by its value, in the order s, h, w, a, t,
        /// d, and ended by e. Keyword values may hold only digits and '-', while the d value runs
        /// to the first 'e'. For example, "s110h80w3a2t-13d12345e" gives symbology 110, height 80,
        /// width 3, alignment 2, text position -13 and data 12345.
        /// </summary>
        private BarcodeInfo GetInlineBarcodeInfo(string sequence)
        {
            try
            {
                string curKeyword = string.Empty, curKeywordCharacter = string.Empty, curCharacter = string.Empty, curDatas = string.Empty, message = string.Empty;
                BarcodeInfo barcodeInfo = new BarcodeInfo();
                barcodeInfo.symbology = "-";
                barcodeInfo.height = "-";
                barcodeInfo.width = "-";
                barcodeInfo.textPosition = "-";
                barcodeInfo.alignment = "-";
                barcodeInfo.barcodeData = "-";

                //	Get the parameters
                int sequenceLength = sequence.Length;
                // The trailing 'e' is checked on every pass, so a sequence that does not end in
                // 'e' throws at once. An empty sequence skips the loop and returns every field as
                // "-".
                for (int counter = 0; counter < sequenceLength; counter++)
                {
                    if (sequence.Substring(sequenceLength - 1, 1) != "e")
                    {
                        throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                    }
                    curCharacter = sequence.Substring(counter, 1);
                    // After d, everything up to the next 'e' is data, whatever its character
                    // class, and the trailing 'e' keeps the inner loop inside the string. Data is
                    // accepted only right after the t value, and empty data throws. Characters
                    // after the data's 'e' throw on the next pass, because the keyword is still d.
                    if (curKeyword == "d")
                    {
                        while (curCharacter != "e")
                        {
                            curDatas += curCharacter;
                            counter++;
                            curCharacter = sequence.Substring(counter, 1);
                        }

                        if (curDatas.Length > 0 && curKeywordCharacter == "t")
                        {
                            barcodeInfo.barcodeData = curDatas.ToString();
                            curKeywordCharacter = "d";
                        }
                        else
                        {
                            throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                        }
                    }
                    else if (char.IsLower(curCharacter, 0))
                    {
                        // A lowercase letter closes the value collected for the previous keyword
                        // and becomes the new keyword. Each case requires a non-empty value and
                        // that curKeywordCharacter names the keyword just before it in the order.
                        // A missing, repeated or reordered keyword therefore throws.
                        switch (curKeyword)
                        {
                            case "s":
                                if (curDatas.Length > 0 && curKeywordCharacter.Length == 0)
                                {
                                    barcodeInfo.symbology = curDatas.ToString();
                                    curKeywordCharacter = "s";
                                }
                                else
                                {
                                    throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                                }
                                break;
                            case "h":
                                if (curDatas.Length > 0 && curKeywordCharacter == "s")
                                {
                                    barcodeInfo.height = curDatas.ToString();
                                    curKeywordCharacter = "h";
                                }
                                else
                                {
                                    throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                                }
                                break;
                            case "w":
                                if (curDatas.Length > 0 && curKeywordCharacter == "h")
                                {
                                    barcodeInfo.width = curDatas.ToString();
                                    curKeywordCharacter = "w";
                                }
                                else
                                {
                                    throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                                }
                                break;
                            case "a":
                                if (curDatas.Length > 0 && curKeywordCharacter == "w")
                                {
                                    barcodeInfo.alignment = curDatas.ToString();
                                    curKeywordCharacter = "a";
                                }
                                else
                                {
                                    throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                                }
                                break;
                            case "t":
                                if (curDatas.Length > 0 && curKeywordCharacter == "a")
                                {
                                    barcodeInfo.textPosition = curDatas.ToString();
                                    curKeywordCharacter = "t";
                                }
                                else
                                {
                                    throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                                }
                                break;
                        }
                        curDatas = string.Empty;
                        curKeyword = sequence.Substring(counter, 1);
                    }
                    else if (char.IsNumber(curCharacter, 0))
                    {
                        // Digits and '-' build the current value. Any other character outside the
                        // data, such as an uppercase letter or a space, throws.
                        curDatas += curCharacter;
                    }
                    else if (curCharacter == "-")
                    {
                        curDatas += curCharacter;
                    }
                    else
                    {
                        throw new PosControlException("Invalid inline barcode escape sequence", ErrorCode.Failure);
                    }
                }
                return barcodeInfo;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Parses the escape and appends its barcode commands to formattedData. A parse or
        /// conversion error surfaces as an exception and nothing is appended.
        /// </summary>
        private void ParseInlineBarcodeEscape(string sequence, string option)
        {
            try
            {
                BarcodeInfo objBarcodeInfo = GetInlineBarcodeInfo(sequence);
                InLineBarcodeDataFormation(objBarcodeInfo, option);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Checks an escape before printing. Parsing must succeed and value must match the sequence
        /// length. The symbology, alignment and text position go to their check methods, and
        /// height, width and data must each have appeared.
        /// </summary>
        private void InlineBarcodePrintValidate(string sequence, int value)
        {
            try
            {
                BarcodeInfo barcodeInfo = GetInlineBarcodeInfo(sequence);
                string message = string.Empty;

                // Substring(value - 1) returns everything from that position on, so it equals "e"
                // only when value is the sequence length. For a 22-character sequence, 22 passes,
                // 21 compares a two-character string and throws, and 23 fails the length test. A
                // value of 0 makes Substring throw.
                if (sequence.Length < value)
                {
                    message = "Invalid inline barcode escape sequence";
                    throw new PosControlException(message, ErrorCode.Failure);
                }
                else
                {
                    if (sequence.Substring(value - 1) != "e")
                    {
                        message = "Invalid inline barcode escape sequence";
                        throw new PosControlException(message, ErrorCode.Failure);
                    }
                    else
                    {
                        CheckBarcodeSymbology(barcodeInfo.symbology);
                        CheckBarcodeAlignment(barcodeInfo.alignment);
                        CheckTextPosition(barcodeInfo.textPosition);
                        // A field still holding the "-" placeholder means its keyword never
                        // appeared. Each such field sets the same message, and any message set
                        // leads to a single exception after all the checks.
                        if (barcodeInfo.height == "-")
                        {
                            message = "Invalid inline barcode escape sequence";
                        }
                        if (barcodeInfo.width == "-")
                        {
                            message = "Invalid inline barcode escape sequence";
                        }
                        if (barcodeInfo.barcodeData == "-")
                        {
                            message = "Invalid inline barcode escape sequence";
                        }
                        if (barcodeInfo.height.Length == 0)
                        {
                            message = "Barcode height empty";
                        }
                        else if (barcodeInfo.width.Length == 0)
                        {
                            message = "Barcode width empty";
                        }
                        else if (barcodeInfo.barcodeData.Length == 0)
                        {
                            message = "Barcode data empty";
                        }

                        if (message.Length > 0)
                        {
                            throw new PosControlException(message, ErrorCode.Failure);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Height, width and alignment go through Convert.ToInt32, so a field left as "-" throws
        /// FormatException here. barcodeData is passed as it is. The text returned by
        /// BarcodeDataForm lands in the same formattedData buffer as the text commands, in sequence
        /// with them.
        /// </summary>
        private void InLineBarcodeDataFormation(BarcodeInfo objBarcodeInfo, string option)
        {
            try
            {
                BarCodeSymbology symbologyType = GetBarcodeSymbology(objBarcodeInfo.symbology);
                BarCodeTextPosition textPosition = GetBarcodeTextPosition(objBarcodeInfo.textPosition);
                StringBuilder buffer = BarcodeDataForm(objBarcodeInfo.barcodeData, symbologyType, Convert.ToInt32(objBarcodeInfo.height),
                    Convert.ToInt32(objBarcodeInfo.width), Convert.ToInt32(objBarcodeInfo.alignment), textPosition, option);

                formattedData.Append(buffer.ToString());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Maps the text-position code: "-11" to None, "-12" to Above and "-13" to Below. Any other
        /// string, including the "-" placeholder, returns the value 0, which none of the three
        /// cases produce.
        /// </summary>
        private BarCodeTextPosition GetBarcodeTextPosition(string textPosition)
        {
            try
            {
                BarCodeTextPosition textPos = 0;
                switch (textPosition)
                {			
                    case "-11":
                        textPos = BarCodeTextPosition.None;
                        break;
                    case "-12":
                        textPos = BarCodeTextPosition.Above;
                        break;
                    case "-13":
                        textPos = BarCodeTextPosition.Below;
                        break;
                }

                return textPos;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Maps the symbology code string to BarCodeSymbology: "101" through "123", then "131",
        /// "132", "201" and "202". Any code outside these cases, such as "124" or the "-"
        /// placeholder, returns the value 0.
        /// </summary>
        private BarCodeSymbology GetBarcodeSymbology(string symbology)
        {
            try
            {
                BarCodeSymbology symbol=0;
                switch (symbology)
                {
                    
                    case "101":
                        symbol = BarCodeSymbology.Upca;
                        break;
                    case "102":
                        symbol = BarCodeSymbology.Upce;
                        break;
                    case "103":
                        symbol = BarCodeSymbology.EanJan8;
                        break;
                    case "104":
                        symbol = BarCodeSymbology.EanJan13;
                        break;
                    case "105":
                        symbol = BarCodeSymbology.TF;
                        break;
                    case "106":
                        symbol = BarCodeSymbology.Itf;
                        break;
                    case "107":
                        symbol = BarCodeSymbology.Codabar;
                        break;
                    case "108":
                        symbol = BarCodeSymbology.Code39;
                        break;
                    case "109":
                        symbol = BarCodeSymbology.Code93;
                        break;
                    case "110":
                        symbol = BarCodeSymbology.Code128;
                        break;
                    case "111":
                        symbol = BarCodeSymbology.Upcas;
                        break;
                    case "112":
                        symbol = BarCodeSymbology.Upces;
                        break;
                    case "113":
                        symbol = BarCodeSymbology.Upcd1;
                        break;
                    case "114":
                        symbol = BarCodeSymbology.Upcd2;
                        break;
                    case "115":
                        symbol = BarCodeSymbology.Upcd3;
                        break;
                    case "116":
                        symbol = BarCodeSymbology.Upcd4;
                        break;
                    case "117":
                        symbol = BarCodeSymbology.Upcd5;
                        break;
                    case "118":
                        symbol = BarCodeSymbology.Ean8S;
                        break;
                    case "119":
                        symbol = BarCodeSymbology.Ean13S;
                        break;
                    case "120":
                        symbol = BarCodeSymbology.Ean128;
                        break;
                    case "121":
                        symbol = BarCodeSymbology.Ocra;
                        break;
                    case "122":
                        symbol = BarCodeSymbology.Ocrb;
                        break;
                    case "123":
                        symbol = BarCodeSymbology.Code128Parsed;
                        break;
                    case "131":
                        symbol = BarCodeSymbology.Rss14;
                        break;
                    case "132":
                        symbol = BarCodeSymbology.RssExpanded;
                        break;
                    case "201":
                        symbol = BarCodeSymbology.Pdf417;
                        break;
                    case "202":
                        symbol = BarCodeSymbology.MaxiCode;
                        break;
                }

                return symbol;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
        #endregion

    }
}
