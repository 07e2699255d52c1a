/*
 * Lays out print data for the printer. DoAlignment takes one data string and works out the usable
 * extent and the starting x offset from the mode ("PAGE" or "LINE"), the rotation and the media
 * type. Data made only of bitmap tokens is placed directly; text rows are split and handed to
 * DoWrap. DoWrap walks the rows in order, keeps a pending text buffer and running width counters,
 * and builds a Hashtable from output line number to that line's concatenated chunks, each chunk
 * closed by its escape tail and the row separator. The table then goes to ProcessMultiLine,
 * ProcessMultiLineForPage or ProcessMultiLineRotate, and both methods read shared printer state
 * such as pgHorPos, isContinuous, hsBitmap and the control character fields.
 */
using CPCLBarcodeLib;
using Microsoft.PointOfService;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PosPrinterSO
{
    public partial class FenviRio : Microsoft.PointOfService.BaseServiceObjects.PosPrinterBase
    {
        //
        // Private methods
        //

        private Hashtable DoWrap(string[] dataArray, int pageWidth)
        {
            // Wraps the row segments in dataArray into output lines no wider than pageWidth. Each
            // segment except the last is text followed by column-separated fields (field 0 text, 1
            // height, 3 forced line feeds, 4 unit feed, 8 width) and may begin with bitmap tokens.
            // Returns a Hashtable keyed 0, 1, 2, ... whose values hold the line's bitmap tokens
            // and text chunks, each text chunk followed by its escape tail and
            // ctrlCharRowSeparator. Exceptions, including oversize bitmap errors, are rethrown to
            // the caller.
            try
            {
                // lineNumber is the key of the line being filled. It only grows, and each
                // increment is paired with retArray.Add, so every key from 0 to lineNumber exists.
                int lineNumber = 0;
                // remainedWidth is how many characters of the current size still fit, computed as
                // (maxWidth - printPosX) / (width * height). For example, maxWidth 384, printPosX
                // 0, width 12 and height 2 give 16.
                int remainedWidth = 0;
                // maxWidth is the room left on the current line in pageWidth units. It is reset to
                // pageWidth on each new line, and each write subtracts printPosX plus the chunk's
                // length * width * height.
                int maxWidth = 0;
                // isFirstColumnWrap marks that the text held in buffer may still move to the start
                // of a new line. It is set when a chunk begins with a blank or after a word wrap
                // leaves a tail behind.
                bool isFirstColumnWrap = false;

                // Forced line feeds and unit feed of the current element
                int lineFeedCount = 0;
                // unitFeed is nonzero while the element's unit feed is still pending. After the
                // first CheckUnitFeed call replaces escData it is cleared, so the feed is applied
                // at most once per element.
                int unitFeed = 0;

                maxWidth = pageWidth;

                Hashtable retArray = new Hashtable();
                // Key 0 exists from the start, so retArray[lineNumber] is always present when text
                // is appended to it.
                retArray.Add(lineNumber, string.Empty);

                // buffer holds text read but not yet written, usually the last word of a wrapped
                // chunk. It waits until the next element shows whether it can stay on the current
                // line.
                string buffer = string.Empty;
                // repeatData is scratch space for the piece of text being placed: first the
                // leading word of a chunk, later a slice of at most remainedWidth characters.
                string repeatData = string.Empty;
                string s = string.Empty;
                // prevEscData is the escape/attribute tail of the previous text element. When
                // pending buffer text is flushed later, it is written with this tail, so it keeps
                // the attributes it was read with.
                string prevEscData = string.Empty;
                // Character width and height of the element that filled buffer. They are used to
                // charge the buffer's width when it is flushed in a later iteration, after
                // charWidth and charHeight have moved on.
                int currenthHexWidth = 0;

                int currenthHexHeight = 0;
                // Index into dataArray. It advances once per element, or jumps to the array length
                // to end the loop on the last element.
                int dataArrayCount = 0;
                // The first line starts at the page horizontal position; every new line resets
                // printPosX to 0.
                int printPosX = pgHorPos;

                // Data processing
                while (dataArrayCount < dataArray.Length)
                {

                    // Bitmap data processing
                    if (dataArray[dataArrayCount].IndexOf(ctrlCharBmpIdentifier) == 0)
                    {
                        isFirstColumnWrap = false;

                        // s is the element's leading run of bitmap tokens, up to and including the
                        // last bitmap end marker. wrapTest is consumed one token per pass of the
                        // loop below.
                        s = dataArray[dataArrayCount].Substring(0, (dataArray[dataArrayCount].LastIndexOf(ctrlCharBmpEndIdentifier) + 1));

                        string wrapTest = s;

                        int imgWidth = 0;
                        int start = 0;
                        int end = 0;

                        // If there is remained data on the previous row.
                        if (buffer.Length > 0)
                        {
                            // Pending text is written before the bitmaps so the images follow it
                            // on the line, using the previous element's tail and character size.
                            retArray[lineNumber] = string.Concat(retArray[lineNumber]?.ToString(), buffer, prevEscData, ctrlCharRowSeparator);
                            maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                            remainedWidth = (maxWidth - printPosX) / (currenthHexWidth * currenthHexHeight);

                            isFirstColumnWrap = false;
                            buffer = string.Empty;
                        }

                        while (wrapTest.Length > 0)
                        {
                            start = wrapTest.IndexOf(ctrlCharBmpIdentifier);
                            end = wrapTest.IndexOf(ctrlCharBmpEndIdentifier);
                            // The bitmap id is the number between the start and end markers of the
                            // first remaining token; it selects the BitmapInfo from hsBitmap.
                            int bmpID = Convert.ToInt32(wrapTest.Substring((start + 1), (end - start - 1)));
                            BitmapInfo image = ((BitmapInfo)hsBitmap[bmpID]);
                            // Discontinuous media also limits the image height to the label length
                            // less the top offset and media gap. Continuous media checks only the
                            // width, and either check fails with ErrorCode.Illegal.
                            if (!isContinuous)
                            {
                                if (((pageWidth - xPosDefault) < (image.width + bitmapWidthIncrement))
                                    || (image.height + bitmapHeightIncrement) > (labelLength - yPosDefault - nonContMediaGap))
                                {
                                    throw new PosControlException("Bitmap Image too large", ErrorCode.Illegal);
                                }
                            }
                            else
                            {
                                if ((pageWidth - xPosDefault) < (image.width + bitmapWidthIncrement))
                                {
                                    throw new PosControlException("Bitmap Image too large", ErrorCode.Illegal);
                                }
                            }
                            // An image occupies its width plus bitmapWidthIncrement.
                            imgWidth = image.width + bitmapWidthIncrement;
                            string temp = wrapTest.Substring(0, (wrapTest.IndexOf(ctrlCharBmpEndIdentifier) + 1));
                            // An image that does not fit in the room left after printPosX starts a
                            // new line with the full pageWidth.
                            if (imgWidth > maxWidth - printPosX)
                            {
                                ++lineNumber;
                                printPosX = 0;
                                retArray.Add(lineNumber, string.Empty);
                                maxWidth = pageWidth;
                            }
                            maxWidth = maxWidth - printPosX - imgWidth;
                            // Bitmap tokens are appended as they stand, with no escape tail or row
                            // separator.
                            retArray[lineNumber] = retArray[lineNumber]?.ToString() + temp;
                            wrapTest = wrapTest.Substring((end + 1));
                        }
                        // Removing the bitmap prefix leaves only the text and escape fields for
                        // the processing below.
                        dataArray[dataArrayCount] = dataArray[dataArrayCount].Replace(s, string.Empty);
                    }
                    // Printer escape processing
                    // forcing a line feed
                    if (dataArrayCount == dataArray.Length - 1)
                    {
                        // Only the bitmaps of the last element are laid out; setting the index to
                        // the length ends the loop without reading its text.
                        dataArrayCount = dataArray.Length;
                    }
                    else
                    {
                        // escData is the element's tail from its first column separator to the
                        // end. It is appended after each chunk written from this element so the
                        // chunk carries the element's attributes. A segment with no column
                        // separator makes Substring throw here.
                        string escData = dataArray[dataArrayCount].Substring(dataArray[dataArrayCount].IndexOf(ctrlCharColSeparator), dataArray[dataArrayCount].Length - dataArray[dataArrayCount].IndexOf(ctrlCharColSeparator));
                        string[] escDataArray = dataArray[dataArrayCount].Split(ctrlCharColSeparator);
                        // Field 8 is the character width and field 1 the height; their product is
                        // the width charged per character.
                        int charWidth = Convert.ToInt32(escDataArray[8]);
                        int charHeight = Convert.ToInt32(escDataArray[1]);

                        // Field 2 is converted and the result discarded, so a non-numeric value
                        // there still throws.
                        Convert.ToInt32(escDataArray[2]);  //italic ON/OFF

                        // Field 3 is the number of forced line feeds and field 4 the unit feed
                        // flag.
                        lineFeedCount = Convert.ToInt32(escDataArray[3]);
                        unitFeed = Convert.ToInt32(escDataArray[4]);
                        string chkLine = escDataArray[0];             //print char data

                        // forcing a line feed is checked
                        if (lineFeedCount > 0)
                        {
                            // The first element gets one extra forced line feed.
                            if (dataArrayCount == 0)
                            {
                                lineFeedCount++;
                            }
                            // If there is remained data on the previous row.
                            if (buffer.Length > 0)
                            {
                                // Pending text is flushed before the forced feeds so it stays on
                                // the line it was read for.
                                retArray[lineNumber] = string.Concat(retArray[lineNumber]?.ToString(), buffer, prevEscData, ctrlCharRowSeparator);
                                maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                                remainedWidth = (maxWidth - printPosX) / (currenthHexWidth * currenthHexHeight);
                                buffer = string.Empty;
                            }

                            isFirstColumnWrap = false;

                            // The loop runs lineFeedCount + 1 times. Each pass moves to a new line
                            // if the current one has content, then sets the line to a blank plus
                            // escData, replacing rather than appending. For example, lineFeedCount
                            // 2 after a non-empty line yields three new lines.
                            for (int hexLine = 0; hexLine <= lineFeedCount; hexLine++)
                            {
                                if (retArray[lineNumber].ToString().Length != 0)
                                {
                                    ++lineNumber;
                                    printPosX = 0;
                                    retArray.Add(lineNumber, string.Empty);
                                    maxWidth = pageWidth;
                                }
                                retArray[lineNumber] = " " + escData + ctrlCharRowSeparator;
                            }
                        }

                        // forcing a line feed is not checked
                        if (chkLine.Length == 0 && unitFeed == 0)
                        {
                            // An element with no text and no unit feed produces nothing more, and
                            // buffer stays pending for the next element.
                            ++dataArrayCount;
                            continue;
                        }

                        // A pending buffer that may still wrap is placed now, before the new
                        // element's text replaces it.
                        if (isFirstColumnWrap && buffer.Length > 0)
                        {
                            // output only blanks to the first byte of a column. (Wrap of blank line)
                            if (chkLine.IndexOf(" ") == 0)
                            {
                                // up to blank only if the character string wraps.
                                if (buffer.Length > remainedWidth)
                                {
                                    // Pending text longer than the room goes to a new line without
                                    // its leading blanks and is written with the previous
                                    // element's tail.
                                    ++lineNumber;
                                    printPosX = 0;
                                    maxWidth = pageWidth;

                                    if (unitFeed > 0)
                                    {
                                        escData = CheckUnitFeed(prevEscData);
                                        unitFeed = 0;
                                    }

                                    retArray.Add(lineNumber, string.Empty);
                                    maxWidth = pageWidth;
                                    buffer = buffer.TrimStart(' ');
                                    retArray[lineNumber] = buffer + prevEscData + ctrlCharRowSeparator;
                                    maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                                }
                                else
                                {
                                    // bufferLength is the buffer's width in page units. CheckSpace
                                    // receives it with the room left on the line; a true result
                                    // keeps the buffer on the current line.
                                    int bufferLength = buffer.Length * currenthHexWidth * currenthHexHeight;

                                    if (CheckSpace(dataArray, dataArrayCount, (maxWidth - printPosX), bufferLength) == true)
                                    {
                                        retArray[lineNumber] = retArray[lineNumber]?.ToString() + buffer + prevEscData + ctrlCharRowSeparator;
                                        maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                                    }
                                    else
                                    {
                                        // Otherwise the buffer starts a new line, and
                                        // isFirstColumnWrap stays set for the new text.
                                        ++lineNumber;
                                        printPosX = 0;
                                        maxWidth = pageWidth;
                                        if (unitFeed > 0)
                                        {
                                            escData = CheckUnitFeed(escData);
                                            unitFeed = 0;
                                        }
                                        retArray.Add(lineNumber, string.Empty);
                                        buffer = buffer.TrimStart(' ');
                                        retArray[lineNumber] = buffer + prevEscData + ctrlCharRowSeparator;
                                        maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                                        isFirstColumnWrap = true;
                                    }
                                }
                            }
                            else
                            {
                                // The new text does not begin with a blank, so CheckSpace alone
                                // decides whether the pending buffer stays on this line or starts
                                // a new one.
                                int bufferLength = buffer.Length * currenthHexWidth * currenthHexHeight;

                                if (CheckSpace(dataArray, dataArrayCount, (maxWidth - printPosX), bufferLength))
                                {
                                    retArray[lineNumber] = retArray[lineNumber]?.ToString() + buffer + prevEscData + ctrlCharRowSeparator;
                                }
                                else
                                {
                                    ++lineNumber;
                                    printPosX = 0;
                                    maxWidth = pageWidth;
                                    if (unitFeed > 0)
                                    {
                                        escData = CheckUnitFeed(prevEscData);
                                        unitFeed = 0;
                                    }
                                    retArray.Add(lineNumber, string.Empty);
                                    maxWidth = pageWidth;
                                    buffer = buffer.TrimStart(' ');
                                    retArray[lineNumber] = buffer + prevEscData + ctrlCharRowSeparator;
                                }
                                // In either case the buffer's width is charged to the line it
                                // landed on, and the wrap flag is cleared.
                                maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                                isFirstColumnWrap = false;
                            }
                        }
                        else
                        {
                            // output only blanks to the first byte of a column.
                            if (chkLine.IndexOf(" ") == 0)
                            {
                                // A chunk starting with a blank allows its first word to be moved
                                // to a new line below.
                                isFirstColumnWrap = true;
                            }
                            int bufferLength = buffer.Length * currenthHexWidth * currenthHexHeight;

                            // CheckSpace is evaluated even with an empty buffer. In that case a
                            // false result with isFirstColumnWrap set starts a new empty line for
                            // the blank-led text.
                            var checkSpace = CheckSpace(dataArray, dataArrayCount, (maxWidth - printPosX), bufferLength);

                            if (buffer.Length > 0)
                            {
                                if (checkSpace)
                                {
                                    retArray[lineNumber] = retArray[lineNumber]?.ToString() + buffer + prevEscData + ctrlCharRowSeparator;
                                    maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                                }
                                else
                                {
                                    // The pending buffer does not stay, so it moves to a new line
                                    // with its leading blanks trimmed.
                                    ++lineNumber;
                                    printPosX = 0;
                                    maxWidth = pageWidth;
                                    if (unitFeed > 0)
                                    {
                                        escData = CheckUnitFeed(prevEscData);
                                        unitFeed = 0;
                                    }
                                    retArray.Add(lineNumber, string.Empty);
                                    maxWidth = pageWidth;
                                    buffer = buffer.TrimStart(' ');
                                    // A buffer that was only blanks writes nothing on the new
                                    // line.
                                    if (buffer.Length > 0)
                                    {
                                        retArray[lineNumber] = buffer + prevEscData + ctrlCharRowSeparator;
                                        maxWidth = maxWidth - printPosX - (buffer.Length * currenthHexWidth * currenthHexHeight);
                                    }
                                   isFirstColumnWrap = false;
                                }
                            }
                            else
                            {
                                if (!checkSpace)
                                {
                                    if (isFirstColumnWrap)
                                    {
                                        ++lineNumber;
                                        printPosX = 0;
                                        maxWidth = pageWidth;

                                        if (unitFeed > 0)
                                        {
                                            escData = CheckUnitFeed(escData);
                                            unitFeed = 0;
                                        }
                                        retArray.Add(lineNumber, string.Empty);
                                        maxWidth = pageWidth;
                                        isFirstColumnWrap = false;
                                    }
                                }
                            }
                        }

                        // Every path above has already written the old buffer or left it empty, so
                        // the new element's text can replace it.
                        buffer = chkLine;
                        // The room is recomputed in characters of the new element's size.
                        remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                        // repeatData becomes the chunk's first word, keeping one leading blank if
                        // the chunk began with one. For example, "  AB CD" gives " AB".
                        repeatData = buffer.TrimStart(' ');

                        if (repeatData.IndexOf(" ") > 0)
                        {
                            repeatData = repeatData.Substring(0, repeatData.IndexOf(" "));
                        }
                        if (chkLine.IndexOf(" ") == 0)
                        {
                            repeatData = " " + repeatData;
                        }
                        // Reception parameter OK / Wrap
                        if (isFirstColumnWrap && repeatData.Length > remainedWidth)
                        {
                            // The first word of a blank-led chunk does not fit in the room left.
                            // If the current line has content, the chunk starts on a new line with
                            // its leading blanks removed.
                            isFirstColumnWrap = false;
                            //last line exists
                            if (retArray[lineNumber].ToString().Length > 0)
                            {
                                ++lineNumber;
                                printPosX = 0;
                                maxWidth = pageWidth;

                                if (unitFeed > 0)
                                {
                                    escData = CheckUnitFeed(escData);
                                    unitFeed = 0;
                                }

                                retArray.Add(lineNumber, string.Empty);
                                maxWidth = pageWidth;
                                remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                //Reception first letter of 2nd line is a blank space
                                buffer = buffer.TrimStart(' ');
                            }
                        }
                        else
                        {
                            isFirstColumnWrap = false;
                        }

                        // Text strictly shorter than the room is written now. If it has a blank
                        // after position 0, only the text up to and including the last blank is
                        // written and the last word stays in buffer. For example, "AB CD" with
                        // room 10 writes "AB " and keeps "CD" pending.
                        if (buffer.Length < remainedWidth)
                        {
                            repeatData = buffer;
                            buffer = string.Empty;

                            if (repeatData.LastIndexOf(" ") > 0)
                            {
                                string wordWrap = repeatData.Substring(0, (repeatData.LastIndexOf(" ") + 1)); // Wordwrap was checked
                                retArray[lineNumber] = retArray[lineNumber]?.ToString() + wordWrap + escData + ctrlCharRowSeparator;
                                maxWidth = maxWidth - printPosX - (wordWrap.Length * charWidth * charHeight);
                                remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                buffer = repeatData.Substring((repeatData.LastIndexOf(" ") + 1), (repeatData.Length - wordWrap.Length)) + buffer;
                                isFirstColumnWrap = true;
                            }
                            else if (repeatData.Length > 0)
                            {
                                retArray[lineNumber] = retArray[lineNumber]?.ToString() + repeatData + escData + ctrlCharRowSeparator;
                                maxWidth = maxWidth - printPosX - (repeatData.Length * charWidth * charHeight);
                                remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                            }
                        }

                        // Text longer than the room is cut line by line until the rest fits.
                        while (buffer.Length > remainedWidth)
                        {
                            if (isFirstColumnWrap)
                            {
                                // line on the way
                                string wordWrap = buffer;
                                // With the wrap flag set, the text before the last blank is
                                // written when that blank falls within the room. The rest,
                                // starting with the blank, is then sliced to fit the remaining
                                // room.
                                if (buffer.LastIndexOf(" ") > 0 && (buffer.LastIndexOf(" ") + 1) <= remainedWidth)
                                {
                                    wordWrap = buffer.Substring(0, buffer.LastIndexOf(" "));
                                    retArray[lineNumber] = retArray[lineNumber]?.ToString() + wordWrap + escData + ctrlCharRowSeparator;

                                    buffer = buffer.Substring(buffer.LastIndexOf(" "));
                                    maxWidth = maxWidth - printPosX - (wordWrap.Length * charWidth * charHeight);
                                    remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                    isFirstColumnWrap = true;

                                    // new line when you do not have room on one line
                                    if (remainedWidth == 0)
                                    {
                                        // No character fits after that write, so a new line starts
                                        // with the full width.
                                        ++lineNumber;
                                        printPosX = 0;
                                        maxWidth = pageWidth;
                                        if (unitFeed > 0)
                                        {
                                            escData = CheckUnitFeed(escData);
                                            unitFeed = 0;
                                        }
                                        retArray.Add(lineNumber, string.Empty);
                                        isFirstColumnWrap = false;
                                        remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                    }

                                    // Continue here if the next line is longer than one line
                                    if (buffer.Length > remainedWidth)
                                    {
                                        repeatData = buffer.Substring(0, (remainedWidth));
                                        buffer = buffer.Substring(remainedWidth);
                                    }
                                    else
                                    {
                                        repeatData = buffer;
                                        buffer = string.Empty;
                                    }
                                }
                                else
                                {
                                    if (buffer.Length > remainedWidth)
                                    {
                                        // When no blank falls within the room, the whole buffer
                                        // moves to a new line and is sliced to that line's width.
                                        ++lineNumber;
                                        printPosX = 0;
                                        maxWidth = pageWidth;

                                        if (unitFeed > 0)
                                        {
                                            escData = CheckUnitFeed(escData);
                                            unitFeed = 0;
                                        }
                                        retArray.Add(lineNumber, string.Empty);
                                        isFirstColumnWrap = false;
                                        remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);

                                        //continue wrapping
                                        if (buffer.Length > remainedWidth)
                                        {
                                            repeatData = buffer.Substring(0, (remainedWidth));
                                            buffer = buffer.Substring(remainedWidth);
                                        }
                                        else
                                        {
                                            repeatData = buffer;
                                            buffer = string.Empty;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Without the wrap flag the buffer is cut hard at remainedWidth
                                // characters. For example, buffer "ABCDEFGHIJ" with room 4 gives
                                // repeatData "ABCD" and buffer "EFGHIJ".
                                repeatData = buffer.Substring(0, remainedWidth);
                                buffer = buffer.Substring(remainedWidth);
                            }

                            // A slice with a blank after position 0 is written up to and including
                            // its last blank, and the word after that blank is put back at the
                            // front of buffer.
                            if (repeatData.LastIndexOf(" ") > 0)
                            {
                                string wordWrap = repeatData.Substring(0, (repeatData.LastIndexOf(" ") + 1));
                                retArray[lineNumber] = retArray[lineNumber]?.ToString() + wordWrap + escData + ctrlCharRowSeparator;
                                if (unitFeed > 0)
                                {
                                    escData = CheckUnitFeed(escData);
                                    unitFeed = 0;
                                }
                                maxWidth = maxWidth - printPosX - (wordWrap.Length * charWidth * charHeight);
                                buffer = repeatData.Substring((repeatData.LastIndexOf(" ") + 1)) + buffer;
                                remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                isFirstColumnWrap = true;

                                // If only a single blank is left over, it is dropped and a new
                                // line starts.
                                if(buffer == " ")
                                {
                                    remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                    ++lineNumber;
                                    printPosX = 0;
                                    maxWidth = pageWidth;
                                    if (unitFeed > 0)
                                    {
                                        escData = CheckUnitFeed(escData);
                                        unitFeed = 0;
                                    }
                                    retArray.Add(lineNumber, string.Empty);
                                    isFirstColumnWrap = false;
                                    buffer = string.Empty;
                                }
                            }
                            else
                            {
                                if (repeatData.Length > 0)
                                {
                                    retArray[lineNumber] = retArray[lineNumber]?.ToString() + repeatData + escData + ctrlCharRowSeparator;

                                    if (unitFeed > 0)
                                    {
                                        escData = CheckUnitFeed(escData);
                                        unitFeed = 0;
                                    }
                                }

                                // A slice that filled the room exactly, with more text waiting,
                                // ends the line. In the hard-cut example "ABCD" fills room 4, so
                                // "EFGHIJ" continues on a new line.
                                if (repeatData.Length == remainedWidth && buffer.Length > 0)
                                {
                                    ++lineNumber;
                                    printPosX = 0;
                                    maxWidth = pageWidth;
                                    remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                    if (unitFeed > 0)
                                    {
                                        escData = CheckUnitFeed(escData);
                                        unitFeed = 0;
                                    }
                                    retArray.Add(lineNumber, string.Empty);
                                    isFirstColumnWrap = false;

                                    if (buffer == " ") // new line blank to first col
                                    {
                                        buffer = string.Empty;

                                    }
                                }
                                else
                                {
                                    // Otherwise the slice's width is charged and the room
                                    // recomputed for the next pass.
                                    maxWidth = maxWidth - printPosX - (repeatData.Length * charWidth * charHeight);
                                    remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                                }
                            }
                        }

                        // Remaining data that fits on the current line
                        if (!isFirstColumnWrap && buffer.Length > 0)
                        {
                            // If the last blank is within the room, the part before the blank is
                            // written and the blank-led tail stays in buffer.
                            if (buffer.LastIndexOf(" ") > 0 && (buffer.LastIndexOf(" ") + 1) <= remainedWidth)
                            {
                                string wordWrap = buffer.Substring(0, buffer.LastIndexOf(" "));
                                retArray[lineNumber] = retArray[lineNumber]?.ToString() + wordWrap + escData + ctrlCharRowSeparator;
                                if (unitFeed > 0)
                                {
                                    escData = CheckUnitFeed(escData);
                                    unitFeed = 0;
                                }
                                buffer = buffer.Substring(buffer.LastIndexOf(" "));
                                maxWidth = maxWidth - printPosX - (wordWrap.Length * charWidth * charHeight);
                                remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);
                            }
                            else
                            {
                                // Otherwise the whole remainder is written and buffer is emptied.
                                retArray[lineNumber] = retArray[lineNumber]?.ToString() + buffer + escData + ctrlCharRowSeparator;
                                if (unitFeed > 0)
                                {
                                    escData = CheckUnitFeed(escData);
                                    unitFeed = 0;
                                }
                                maxWidth = maxWidth - printPosX - (buffer.Length * charWidth * charHeight);
                                remainedWidth = (maxWidth - printPosX) / (charWidth * charHeight);

                                // A remainder whose only blank is its last character sets the wrap
                                // flag, so the next element's text may wrap at that blank.
                                if (buffer.IndexOf(" ") == buffer.Length - 1 && buffer.Length > 0)
                                {
                                    isFirstColumnWrap = true;
                                }
                                buffer = string.Empty;
                            }
                        }

                        // Next line blank
                        if (unitFeed > 0 && chkLine.Length > 0)
                        {
                            escData = CheckUnitFeed(escData);
                            unitFeed = 0;
                        }
                        // The element's escape tail is always appended, even with no text, so its
                        // attributes reach the line.
                        retArray[lineNumber] = retArray[lineNumber]?.ToString() + string.Empty + escData + ctrlCharRowSeparator;
                        // Saved so that text flushed while handling the next element is written
                        // with this element's tail and size.
                        prevEscData = escData;

                        //Next line setting
                        currenthHexWidth = charWidth;
                        currenthHexHeight = charHeight;
                            
                        ++dataArrayCount;
                    }
                }

                // Reception data remained on the last
                if (buffer.Length > 0)
                {
                    // Text still pending after the last element goes on the final line with the
                    // last saved tail.
                    retArray[lineNumber] = retArray[lineNumber]?.ToString() + buffer + prevEscData + ctrlCharRowSeparator;
                }

                return retArray;
            }
            catch (Exception e)
            {
                // Any failure, including the oversize bitmap exception, propagates to the caller.
                throw e;
            }
        }

        /// <summary>
        /// Places one block of data. It finds the usable extent hChar and the start offset pdx,
        /// lays the data out into a line table, and passes that table to the matching
        /// ProcessMultiLine method. align is 1 for left, 2 for center and 3 for right; mode is
        /// "PAGE" or "LINE".
        /// </summary>
        private void DoAlignment(string data, int align, string mode)
        {
            try
            {
                // Line mode defaults are the full page width and a start after xPosDefault, plus
                // the media gap on discontinuous media.
                int hChar = this.pageWidth;
                int pdx = xPosDefault;
                int lines = 0;
                if (!isContinuous)
                    pdx = pdx + nonContMediaGap;

                // Page mode uses the page area width and starts at pgHorPos, or at pgXPos when
                // pgHorPos is 0.
                if (mode == "PAGE")
                {
                    hChar = pgWidth;
                    if (pgHorPos == 0)
                        pdx = pgXPos;
                    else
                        pdx = pgHorPos;
                }
                // Rotate
                if (rotationMode == "Left90" || rotationMode == "Right90")
                {
                    // With a 90 degree rotation, the extent is the label length in line mode or
                    // the page height in page mode.
                    if (mode == "LINE")
                    {
                        hChar = labelLength;
                        if (!isContinuous)
                            pdx = xPosDefault + nonContMediaGap;
                    }
                    else
                    {
                        hChar = pgHeight;
                        if (!isContinuous)
                        {
                            if (pgHorPos == 0)
                                pdx = pgXPos + nonContMediaGap;
                            else
                                pdx = pgHorPos + nonContMediaGap;
                        }
                        else
                        {
                            if (pgHorPos == 0)
                                pdx = pgXPos;
                            else
                                pdx = pgHorPos;
                        }
                    }
                }

                // In page mode this block sets pdx again, replacing the values chosen above; only
                // hChar is kept from them. For example, continuous media with pgHorPos 0 gives pdx
                // 0, and discontinuous media with pgHorPos 0 gives the media gap.
                if (mode == "PAGE") // Added for page mode horizontal position.
                {
                    if (isContinuous)
                    {
                        pdx = 0;
                        if (pgHorPos > 0)
                            pdx = pgHorPos;
                    }
                    else
                    {
                        pdx = nonContMediaGap;
                        if (pgHorPos > 0)
                            pdx = pgHorPos + nonContMediaGap;
                    }
                }

                // The table maps line keys from 0 upward to line content, in the same form DoWrap
                // returns.
                System.Collections.Hashtable wrappedData = new System.Collections.Hashtable();

                int start = 0;
                int end = 0;
                int lineCount = 0;

                int totalWidth = 0;
                wrappedData.Add(lineCount, string.Empty);

                //break the data bit by bit
                if (data.IndexOf(ctrlCharRowSeparator.ToString()) < 0)//for barcode and image only
                {
                    string dataObj = data;
                    // The first pass totals the image widths, adding 5 to each, to compute the
                    // aligned start position.
                    while (dataObj.Length > 0)
                    {
                        start = dataObj.IndexOf(ctrlCharBmpIdentifier);
                        end = dataObj.IndexOf(ctrlCharBmpEndIdentifier);
                        int bmpID = Convert.ToInt32(dataObj.Substring((start + 1), (end - start - 1)));
                        BitmapInfo image = ((BitmapInfo)hsBitmap[bmpID]);
                        totalWidth = totalWidth + image.width + 5;
                        dataObj = dataObj.Substring((end + 1));
                    }


                    // For example, hChar 576, pdx 16 and totalWidth 200 give a center position of
                    // 560 / 2 - 100 = 180 and a right position of 576 - 16 - 200 = 360. Results
                    // below pdx are raised to pdx.
                    switch (align)
                    {
                        case 1: // Left
                            currentXPos = pdx;
                            break;
                        case 2: // Center
                            currentXPos = (hChar - pdx) / 2 - totalWidth / 2;
                            if (currentXPos < pdx)
                                currentXPos = pdx;
                            break;
                        case 3: // Right
                            currentXPos = hChar - pdx - totalWidth;
                            if (currentXPos < pdx)
                                currentXPos = pdx;
                            break;
                    }
                    // Also clamps the result for an align value other than 1 to 3, which leaves
                    // currentXPos as it was.
                    if (currentXPos < pdx)
                        currentXPos = pdx;


                    dataObj = data;
                    // maxWidth is the room left on the current bitmap line, starting at the full
                    // extent after pdx.
                    int maxWidth = hChar - pdx;

                    // Bitmap data processing
                    while (dataObj.Length > 0)
                    {
                        start = dataObj.IndexOf(ctrlCharBmpIdentifier);
                        end = dataObj.IndexOf(ctrlCharBmpEndIdentifier);
                        int bmpID = Convert.ToInt32(dataObj.Substring((start + 1), (end - start - 1)));
                        string temp = dataObj.Substring(0, (dataObj.IndexOf(ctrlCharBmpEndIdentifier) + 1));

                        BitmapInfo image = ((BitmapInfo)hsBitmap[bmpID]);
                        // These are the same size checks DoWrap applies, failing with
                        // ErrorCode.Illegal.
                        if (!isContinuous)
                        {
                            if (((pageWidth - xPosDefault) < (image.width + bitmapWidthIncrement))
                                || (image.height + bitmapHeightIncrement) > (labelLength - yPosDefault - nonContMediaGap))
                            {
                                throw new PosControlException("Bitmap Image too large", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            if ((pageWidth - xPosDefault) < (image.width + bitmapWidthIncrement))
                            {
                                throw new PosControlException("Bitmap Image too large", ErrorCode.Illegal);
                            }
                        }

                        string remainingData = dataObj;
                        // An image that does not fit the room starts a new line, and lines records
                        // the index of the newest line for the ProcessMultiLine call.
                        if (maxWidth < (image.width + bitmapWidthIncrement))
                        {
                            ++lineCount;
                            wrappedData.Add(lineCount, string.Empty);
                            lines = lineCount;
                            maxWidth = hChar - pdx;
                            totalWidth = 0;
                            while (remainingData.Length > 0)
                            {
                                start = remainingData.IndexOf(ctrlCharBmpIdentifier);
                                end = remainingData.IndexOf(ctrlCharBmpEndIdentifier);
                                int bmpID2 = Convert.ToInt32(remainingData.Substring((start + 1), (end - start - 1)));
                                image = ((BitmapInfo)hsBitmap[bmpID2]);
                                totalWidth = totalWidth + image.width + bitmapWidthIncrement;
                                remainingData = remainingData.Substring((end + 1));
                            }
                        }

                        // The token is appended to the current line and its width plus
                        // bitmapWidthIncrement is taken from the room.
                        wrappedData[lineCount] = wrappedData[lineCount]?.ToString() + temp;
                        maxWidth -= (image.width + bitmapWidthIncrement);
                        dataObj = dataObj.Substring((dataObj.IndexOf(ctrlCharBmpEndIdentifier) + 1));
                    }
                    if (mode == "PAGE")
                    {
                        //Added wrappedData HashTable as a parameter.
                        ProcessMultiLineForPage(lines, wrappedData, align);
                    }
                    else
                    {
                        //Added wrappedData HashTable as a parameter.
                        ProcessMultiLine(lines, wrappedData, align);
                    }
                    return;
                }

                // Text data is split at the row separators, and each piece ends with its escape
                // fields. DoWrap then wraps the pieces to the room hChar - pdx.
                string[] dataArray = data.Split(ctrlCharRowSeparator);

                wrappedData = DoWrap(dataArray, hChar - pdx);

                // Rotated output goes to ProcessMultiLineRotate in both modes. lines is set only
                // in the bitmap branch, so 0 is passed on this path.
                if (rotationMode == "Left90" || rotationMode == "Right90")
                {
                    ProcessMultiLineRotate(lines, wrappedData, align, mode);

                }
                else
                {
                    if (mode == "PAGE")
                    {
                        ProcessMultiLineForPage(lines, wrappedData, align);
                    }
                    else
                        ProcessMultiLine(lines, wrappedData, align);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
