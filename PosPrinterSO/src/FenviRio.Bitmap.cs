/*
 * Turns monochrome bitmap files into hex text headed by an "EG" command, and checks inline escape
 * sequences and barcode parameters before they are formatted. PrintBitmap and PrintBitmapPageMode
 * open a .BMP file and hand it to ConvertBitmapToString or ConvertBitmapToStringPage. Those
 * methods require 1 bit per pixel and invert the pixels when VerifyCPCLRGBValue asks for it. They
 * then test that the image fits the label or page, pick an x from the alignment, and write two hex
 * digits per image byte. Bitmaps already stored as BitmapInfo go out through PrintBitmapUsingESC
 * or WrapBitmap into formattedData, or are tagged into the left, center or right text by
 * FormBitmapWrap. All of these share the class position state, mainly yPos and currentXPos, which
 * each emitted image moves forward.
 */
using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PosPrinterSO
{
    /// *****************************************************************************
    /// 
    /// Filename: FenviRio.cs
    ///  
    /// Type: CLASS
    ///  
    /// This class is a ESC/POS Service Object to communicate
    /// with a BrimeNo Printer. 
    /// 
    /// 
    /// *******************************************************************************
    public partial class FenviRio : PosPrinterBase
    {
        /// <summary>
        /// Accepts only the listed numeric code strings. "" and "-" each get their own message, and
        /// anything else fails with "Invalid barcode symbology". For example, "115" and "201"
        /// return normally, while "124" throws PosControlException with ErrorCode.Failure.
        /// </summary>
        private void CheckBarcodeSymbology(string constType)
        {
            try
            {
                string exMessage = string.Empty;
                switch (constType)
                {
                    case "": exMessage = "Barcode symbology empty"; break;
                    case "-": exMessage = "Invalid inline barcode escape sequence"; break;
                    case "101":
                    case "102":
                    case "103":
                    case "104":
                    case "105":
                    case "106":
                    case "107":
                    case "108":
                    case "109":
                    case "110":
                    case "111":
                    case "112":
                    case "113":
                    case "114":
                    case "115":
                    case "116":
                    case "117":
                    case "118":
                    case "119":
                    case "120":
                    case "121":
                    case "122":
                    case "123":
                    case "131":
                    case "132":
                    case "201":
                    case "202":
                        break;
                    default: exMessage = "Invalid barcode symbology"; break;
                }
                // An empty message means the switch accepted the value. Any text set above becomes
                // the exception message.
                if (exMessage.Length > 0)
                    throw new PosControlException(exMessage, ErrorCode.Failure);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Rejects only "" and "-". The switch has no default branch, so "-1", "-2", "-3" and any
        /// other string all return without an exception.
        /// </summary>
        private void CheckBarcodeAlignment(string value)
        {
            try
            {
                string exMessage = string.Empty;
                switch (value)
                {
                    case "": exMessage = "Barcode alignment empty"; break;
                    case "-": exMessage = "Invalid inline barcode escape sequence"; break;
                    case "-1":
                    case "-2":
                    case "-3":
                        break;
                }
                if (exMessage.Length > 0)
                    throw new PosControlException(exMessage, ErrorCode.Failure);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Accepts exactly "-11", "-12" or "-13". Every other value throws: "" and "-" with their
        /// own messages, anything else with "Invalid barcode text Position".
        /// </summary>
        private void CheckTextPosition(string value)
        {
            try
            {
                string exMessage = string.Empty;
                switch (value)
                {
                    case "": exMessage = "Barcode text position empty"; break;
                    case "-": exMessage = "Invalid inline barcode escape sequence"; break;
                    case "-11":
                    case "-12":
                    case "-13":
                        break;
                    default: exMessage = "Invalid barcode text Position"; break;
                }
                if (exMessage.Length > 0)
                    throw new PosControlException(exMessage, ErrorCode.Failure);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Page-mode entry point for a bitmap file. It returns the EG text built by
        /// ConvertBitmapToStringPage, and that call also reserves page height and moves yPos.
        /// </summary>
        protected string PrintBitmapPageMode(string fileName, int alignment)
        {
            try
            {
                // Create a bitmap
                Bitmap bm = new Bitmap(fileName);
                // The check runs after the Bitmap constructor, so a file that can't be decoded
                // fails there before "Bad Format" (extended code 207) is reached. ToUpper makes
                // the test case-insensitive, so "logo.bmp" passes.
                if (Path.GetExtension(fileName).ToUpper() != ".BMP")
                {
                    throw new PosControlException("Bad Format", ErrorCode.Extended, 207);
                }

                string graphicData = ConvertBitmapToStringPage(fileName, bm, alignment);
                return graphicData;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Writes a bitmap that was converted earlier into formattedData at the current yPos.
        /// Width, height and alignment come from the BitmapInfo, and graphicData is emitted as
        /// stored, without re-reading pixels.
        /// </summary>
        protected void PrintBitmapUsingESC(BitmapInfo objBitmapInfo)
        {
            try
            {
                string graphicData = objBitmapInfo.graphicData;
                int width = Convert.ToInt32(objBitmapInfo.width);
                int height = Convert.ToInt32(objBitmapInfo.height);
                int alignment = Convert.ToInt32(objBitmapInfo.alignment);

                // Alignment offsets below are measured against the full pageWidth, not pageWidth
                // minus xPosDefault.
                int printWidth = pageWidth;

                // On label media both sizes must fit. Width plus bitmapWidthIncrement must fit
                // within pageWidth - xPosDefault, and height plus bitmapHeightIncrement within
                // labelLength - yPosDefault - nonContMediaGap. On continuous media only the width
                // is checked, since there is no label length to exceed.
                if (!isContinuous)
                {
                    if ((pageWidth - xPosDefault) < (width + bitmapWidthIncrement)
                        || (height + bitmapHeightIncrement) >
                        (labelLength - yPosDefault - nonContMediaGap))
                    {
                        throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                    }
                }                //On mobile the image might not fit on the page of width 432
                else if ((pageWidth - xPosDefault) < (width + bitmapWidthIncrement))
                {
                    throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                }

                //Each character takes up one byte and 1 line of the image has 4 characters. Calculating the width of the line based on that.
                int horizontalBytes = width / 4;
                //Since we are using the EG command the image stored has a rotation of 90 degrees, hence the breadth is actually the height.
                //Calculating the print length based on that.
                int printLength = (width + 7) / 8;
                //Applying the needed alignment from center, left, right
                int xPosition = 0;
                // -3 right-justifies and -2 centers within pageWidth; any other value starts at
                // xPosDefault. Example: pageWidth 576 and width 200 give x = 376 for right and 188
                // for center.
                switch (alignment)
                {
                    case -3: xPosition = printWidth - width; break;
                    case -2: xPosition = (printWidth - width) / 2; break;
                    default: xPosition = xPosDefault; break;
                }
                // Line layout: bytes per row rounded up ((width + 7) / 8, so width 203 gives 26),
                // then rows, x, the current yPos, the upper-cased hex data, and a CRLF.
                formattedData.Append("EG " + printLength.ToString() + " " +
                        height.ToString() + " " +
                        xPosition.ToString() + " " +
                        yPos.ToString() + " " +
                        graphicData.ToString().ToUpper() + "\r\n");
                // Moves the next line below the image by its height alone. Unlike the Convert
                // methods, it adds no bitmapHeightIncrement.
                yPos = yPos + height;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Emits a stored bitmap at a caller-supplied x on the current yPos, for images placed side
        /// by side. It advances currentXPos rather than yPos, so the next item lands to the right
        /// on the same line.
        /// </summary>
        protected void WrapBitmap(int bitmapNumber, int bmpXPos,
                                        int bmpYPos, string mode)
        {
            try
            {
                // Looks up the entry stored under bitmapNumber. The cast requires it to be a
                // BitmapInfo.
                BitmapInfo objBitmapInfo = (BitmapInfo)hsBitmap[bitmapNumber];
                string graphicData = objBitmapInfo.graphicData;
                int width = Convert.ToInt32(objBitmapInfo.width);
                int height = Convert.ToInt32(objBitmapInfo.height);
                int alignment = Convert.ToInt32(objBitmapInfo.alignment);

                // The free area starts as the label size minus the default x and y margins.
                int freeWidth = pageWidth - xPosDefault;
                int labelLength = this.labelLength - yPosDefault;

                // In page mode, the available area is taken from the page instead of the label
                if (mode == "PAGE")
                {
                    // Page mode narrows the width by the page's horizontal position and measures
                    // height from the page's vertical position. Example: pgHeight 800 and pgVerPos
                    // 300 leave 500 dots.
                    freeWidth = freeWidth - pgHorPos;
                    labelLength = pgHeight - pgVerPos;
                }

                // Same fit rules as PrintBitmapUsingESC, but applied to the mode-adjusted
                // freeWidth and the local labelLength, which shadows the field.
                if (!isContinuous)
                {
                    if (freeWidth < (objBitmapInfo.width + bitmapWidthIncrement)
                        || (objBitmapInfo.height + bitmapHeightIncrement) >
                        (labelLength - nonContMediaGap))
                    {
                        throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                    }
                }
                else if (freeWidth < (objBitmapInfo.width + bitmapWidthIncrement))
                {
                    throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                }

                //Each character takes up one byte and 1 line of the image has 4 characters. Calculating the width of the line based on that.
                int horizontalBytes = width / 4;
                //Since we are using the EG command the image stored has a rotation of 90 degrees, hence the breadth is actually the height.
                //Calculating the print length based on that.
                int printLength = (width + 7) / 8;

                // x comes straight from bmpXPos, not from the alignment; y comes from the shared
                // yPos.
                string data = "EG " + printLength.ToString() + " " + height.ToString() + " " + bmpXPos.ToString() + " " + yPos.ToString() + " " + graphicData.ToString().ToUpper() + "\r\n";
                formattedData.Append(data);
                // Adding the width plus bitmapWidthIncrement to currentXPos is what places the
                // next wrapped item beside this one. yPos is left for the caller to advance.
                currentXPos = currentXPos + objBitmapInfo.width + bitmapWidthIncrement;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Adds a marker (ctrlCharBmpIdentifier, the bitmap number, ctrlCharBmpEndIdentifier) to
        /// the text buffer that matches the bitmap's alignment, so the bitmap can be found later in
        /// that text. Alignments other than -1, -2 and -3 add nothing.
        /// </summary>
        private void FormBitmapWrap(int bitmapNumber, BitmapInfo objBitmapInfo)
        {
            try
            {
                switch (objBitmapInfo.alignment)
                {
                    case -1: leftText.Append(ctrlCharBmpIdentifier).Append(bitmapNumber.ToString()).Append(ctrlCharBmpEndIdentifier); break;
                    case -2: centerText.Append(ctrlCharBmpIdentifier).Append(bitmapNumber.ToString()).Append(ctrlCharBmpEndIdentifier); break;
                    case -3: rightText.Append(ctrlCharBmpIdentifier).Append(bitmapNumber.ToString()).Append(ctrlCharBmpEndIdentifier); break;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns true only when all six tests hold: palette entry 0 has no channel equal to 0,
        /// and entry 1 has no channel equal to 0xFF. Callers invert the pixels when it returns
        /// true. Reading two entries relies on the two-colour palette of the 1bpp images that
        /// VerifyBitmapFormat admits.
        /// </summary>
        private static bool VerifyCPCLRGBValue(Bitmap baseImage)
        {
            if ((baseImage.Palette.Entries[0].R != 0x00) && (baseImage.Palette.Entries[0].B != 0x00)
                && (baseImage.Palette.Entries[0].G != 0x00)
                && (baseImage.Palette.Entries[1].R != 0xFF) && (baseImage.Palette.Entries[1].B != 0xFF)
                    && (baseImage.Palette.Entries[1].G != 0xFF))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only Format1bppIndexed passes; colour or grayscale images throw BadImageFormatException.
        /// This is why the converters can treat each byte as 8 pixels and each row as (Width + 7) /
        /// 8 bytes.
        /// </summary>
        private static void VerifyBitmapFormat(Bitmap baseImage)
        {
            try
            {
                if (baseImage.PixelFormat != PixelFormat.Format1bppIndexed)
                {
                    throw new BadImageFormatException("Image must be monochrome");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns only the hex pixel rows plus one CRLF. It writes no EG header and does no size
        /// or alignment checks. It may invert baseImage in place before reading it.
        /// </summary>
        public unsafe string GetBitmapString(String name, Bitmap baseImage)
        {
            try
            {
                string graphicData = string.Empty;
                // Index n holds the hex digit of 15 - n, so each nibble is written complemented. A
                // byte 0x3C comes out as "C3": hexa[3] is 'C' and hexa[12] is '3'.
                char[] hexa = {'F','E','D','C','B','A','9','8','7','6','5','4','3','2','1','0'};
                byte[] trimBinary = { 0x0F, 0x07, 0x03, 0x01, 0x00, 0x00, 0x00, 0x00 };
                byte[] trimHex = { 0x0F, 0x0F, 0x0F, 0x0F, 0x0F, 0x07, 0x03, 0x01 };

                VerifyBitmapFormat(baseImage);
                if (VerifyCPCLRGBValue(baseImage))
                {
                    // InvertBitmap rewrites baseImage's own pixel memory, so the caller's Bitmap
                    // stays inverted after this returns.
                    InvertBitmap(baseImage);
                }
                // horizontalBytes rounds up to whole bytes and binaryHorizontalBytes rounds down.
                // They differ only when Width is not a multiple of 8; Width 100 gives 13 and 12.
                int horizontalBytes = (baseImage.Width + 7) / 8;
                int binaryHorizontalBytes = baseImage.Width / 8;
                int height = baseImage.Height;
                int result = pageWidth;
                int xDotPos = baseImage.Width;

                // Locks the whole image read-only in its own 1bpp format so rows can be read
                // through Scan0 with a pointer.
                BitmapData rawImage = baseImage.LockBits(new Rectangle(0, 0, baseImage.Width, baseImage.Height), ImageLockMode.ReadOnly, baseImage.PixelFormat);
                for (int rowCount = 0; rowCount < rawImage.Height; rowCount++)
                {
                    // for each row
                    byte* scanLine = (byte*)rawImage.Scan0 + (rowCount * rawImage.Stride);
                    // Rows may be padded, which is why each row is located by rowCount * Stride
                    // and only its leading pixel bytes are read. Whole bytes are written first;
                    // the partial byte, if any, is handled after the loop.
                    int columnCount = 0;
                    for (; columnCount < binaryHorizontalBytes; columnCount++)
                    {
                        // insert the 2 nybbles as ASCII;
                        int hb = (scanLine[columnCount]) >> 4;
                        int lb = (scanLine[columnCount]) & 0x0F;
                        graphicData += hexa[hb].ToString();
                        graphicData += hexa[lb].ToString();
                    }
                    // For a partial last byte, its nibbles are OR'd with table entries chosen by
                    // Width % 8 before lookup. Example: Width 10 gives 2, so hb is OR'd with 0x03
                    // and lb with 0x0F; lb becomes 15 and is written as '0' whatever its pixels
                    // were.
                    if (binaryHorizontalBytes != horizontalBytes)
                    {
                        int bitsInLastByte = baseImage.Width % 8;
                        int hb = ((scanLine[columnCount]) >> 4) | trimBinary[bitsInLastByte];
                        int lb = ((scanLine[columnCount]) & 0x0F) | trimHex[bitsInLastByte];
                        graphicData += hexa[hb].ToString();
                        graphicData += hexa[lb].ToString();
                    }
                }
                // One CRLF ends the whole block. Rows are joined with no separator, so the reader
                // must split them using the bytes-per-row count.
                graphicData += "\r\n";
                return graphicData;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Page-mode converter. It checks the format, inverts if needed, tests the size against the
        /// raw pageWidth and labelLength, and picks x from the alignment. It then reserves height
        /// through PrintOnPageMode and returns an EG header followed by the hex rows, leaving yPos
        /// below the image.
        /// </summary>
        public unsafe string ConvertBitmapToStringPage(string name, Bitmap baseImage, int alignment)
        {
            try
            {
                string graphicData;
                char[] hexa = { 'F', 'E', 'D', 'C', 'B', 'A', '9', '8', '7', '6', '5', '4', '3', '2', '1', '0' };
                byte[] trimBinary = { 0x0F, 0x07, 0x03, 0x01, 0x00, 0x00, 0x00, 0x00 };
                byte[] trimHex = { 0x0F, 0x0F, 0x0F, 0x0F, 0x0F, 0x07, 0x03, 0x01 };

                VerifyBitmapFormat(baseImage);
                // The result is kept so the inversion decision is made once, before any pixels are
                // read.
                bool invertBitmap = VerifyCPCLRGBValue(baseImage);

                if (invertBitmap)
                {
                    InvertBitmap(baseImage);
                }
                int horizontalBytes = (baseImage.Width + 7) / 8;
                int binaryHorizontalBytes = baseImage.Width / 8;
                int height = baseImage.Height;
                int xPosition = 0;
                int printWidth = pageWidth;
                int width = baseImage.Width;

                // Unlike ConvertBitmapToString, the limits here subtract no default margins or
                // media gap.
                if (!isContinuous)
                {
                    //On mobile the image might not fit on the page of width 432
                    if ((pageWidth < width + bitmapWidthIncrement)
                        || (baseImage.Height + bitmapHeightIncrement) >
                        (labelLength))
                    {
                        throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                    }
                }
                else if ((pageWidth < width + bitmapWidthIncrement))
                {
                    throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                }

                // Offsets are taken from pageWidth alone. With pageWidth 576 and width 100: -3
                // gives 476, -2 gives 238, and anything else gives xPosDefault.
                switch (alignment)
                {
                    case -3: xPosition = printWidth - width; break;
                    case -2: xPosition = (printWidth - width) / 2; break;
                    default: xPosition = xPosDefault; break;
                }

                // Runs before the header is built, so the y written into the EG line reflects any
                // position change this call makes.
                PrintOnPageMode(baseImage.Height + bitmapHeightIncrement);

                // Header fields are bytes per row (rounded up), rows, x and y. The pixel hex
                // follows directly after the trailing space.
                graphicData = "EG " + horizontalBytes.ToString() + " " + baseImage.Height.ToString() + " " +
                xPosition.ToString() + " " + yPos.ToString() + " ";
                // Locked after any inversion, so the rows read here are the already flipped
                // pixels.
                BitmapData rawImage = baseImage.LockBits(new Rectangle(0, 0, baseImage.Width, baseImage.Height), ImageLockMode.ReadOnly, baseImage.PixelFormat);
                for (int rowCount = 0; rowCount < rawImage.Height; rowCount++)
                {
                    // for each row
                    byte* scanLine = (byte*)rawImage.Scan0 + (rowCount * rawImage.Stride);
                    int columnCount = 0;
                    for (; columnCount < binaryHorizontalBytes; columnCount++)
                    {
                        int hb = (scanLine[columnCount]) >> 4;
                        int lb = (scanLine[columnCount]) & 0x0F;
                        graphicData += hexa[hb].ToString();
                        graphicData += hexa[lb].ToString();
                    }
                    if (binaryHorizontalBytes != horizontalBytes)
                    {
                        int bitsInLastByte = baseImage.Width % 8;
                        int hb = ((scanLine[columnCount]) >> 4) | trimBinary[bitsInLastByte];
                        int lb = ((scanLine[columnCount]) & 0x0F) | trimHex[bitsInLastByte];
                        graphicData += hexa[hb].ToString();
                        graphicData += hexa[lb].ToString();
                    }
                }
                graphicData += "\r\n";
                // Advances yPos by the image height plus bitmapHeightIncrement so the next item
                // starts below it.
                yPos = yPos + baseImage.Height + bitmapHeightIncrement;
                return graphicData;
            }
            catch (Exception ex) { throw ex; }
        }

        //Function to reverse the image colors in the event of white = false.
        public void InvertBitmap(Bitmap baseImage)
        {
            int column, row;
            // Locked read-write so the flipped bytes are stored back into baseImage. The whole
            // Stride × Height buffer, padding included, is copied out, flipped, copied back, then
            // unlocked.
            BitmapData imageData = baseImage.LockBits(new Rectangle(0, 0, baseImage.Width, baseImage.Height), ImageLockMode.ReadWrite, baseImage.PixelFormat);
            int bytesPerRow = imageData.Stride;
            int totalRows = imageData.Height;
            byte[] pixelValues = new byte[imageData.Height * imageData.Stride];
            System.Runtime.InteropServices.Marshal.Copy(imageData.Scan0, pixelValues, 0, pixelValues.Length);
            for (row = 0; row < totalRows; row++)
            {
                for (column = 0; column < bytesPerRow; column++)
                {
                    // XOR with 0xFF flips all 8 bits, swapping palette index 0 and 1 for every
                    // pixel; 0x0F becomes 0xF0.
                    byte bitSet = (byte)(pixelValues[column + (row * imageData.Stride)] ^ 0xFF);
                    pixelValues[column + (row * imageData.Stride)] = bitSet;
                }
            }
            System.Runtime.InteropServices.Marshal.Copy(pixelValues, 0, imageData.Scan0, pixelValues.Length);
            // Unlocking here is needed before the converter that called this locks the same bitmap
            // again for reading.
            baseImage.UnlockBits(imageData);
        }

        /// <summary>
        /// Label and continuous-media converter used by PrintBitmap. Its steps match
        /// ConvertBitmapToStringPage, except that the size limits subtract xPosDefault, yPosDefault
        /// and nonContMediaGap. Alignment is measured within pageWidth - xPosDefault, and
        /// PrintOnNonContinuous runs only for labels.
        /// </summary>
        public unsafe string ConvertBitmapToString(String name, Bitmap baseImage, int alignment)
        {
            try
            {
                string graphicData;
                char[] hexa = { 'F', 'E', 'D', 'C', 'B', 'A', '9', '8', '7', '6', '5', '4', '3', '2', '1', '0' };
                byte[] trimBinary = { 0x0F, 0x07, 0x03, 0x01, 0x00, 0x00, 0x00, 0x00 };
                byte[] trimHex = { 0x0F, 0x0F, 0x0F, 0x0F, 0x0F, 0x07, 0x03, 0x01 };
                // The format is checked before any width is derived. Inversion follows the size
                // variables here, but it still happens before LockBits.
                VerifyBitmapFormat(baseImage);
                int horizontalBytes = (baseImage.Width + 7) / 8;
                int binaryHorizontalBytes = baseImage.Width / 8;
                int height = baseImage.Height;
                int xPosition = 0;
                int printWidth = pageWidth;
                int width = baseImage.Width;
                if (VerifyCPCLRGBValue(baseImage))
                {
                    InvertBitmap(baseImage);
                }

                if (!isContinuous)
                {
                    //On mobile the image might not fit on the page of width 432
                    if ((pageWidth - xPosDefault) < (width + bitmapWidthIncrement)
                        || (baseImage.Height + bitmapHeightIncrement) >
                        (labelLength - yPosDefault - nonContMediaGap))
                    {
                        throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                    }
                }
                else if ((pageWidth - xPosDefault) < (width + bitmapWidthIncrement))
                {
                    throw (new PosControlException("Bitmap Image too large", ErrorCode.Illegal));
                }

                switch (alignment)
                {
                    // Example: pageWidth 576, xPosDefault 10 and width 100 give 466 for right, 233
                    // for center, and 10 otherwise.
                    case -3: xPosition = printWidth - xPosDefault - width; break;
                    case -2: xPosition = (printWidth - xPosDefault - width) / 2; break;
                    default: xPosition = xPosDefault; break;
                }

                // Continuous media has no label length to reserve, so the call is skipped there.
                if (!isContinuous)
                {
                    PrintOnNonContinuous(baseImage.Height + bitmapHeightIncrement);
                }
                graphicData = "EG " + horizontalBytes.ToString() + " " + baseImage.Height.ToString() + " " +
                xPosition.ToString() + " " + yPos.ToString() + " ";
                BitmapData rawImage = baseImage.LockBits(new Rectangle(0, 0, baseImage.Width, baseImage.Height), ImageLockMode.ReadOnly, baseImage.PixelFormat);
                for (int rowCount = 0; rowCount < rawImage.Height; rowCount++)
                {
                    // for each row
                    byte* scanLine = (byte*)rawImage.Scan0 + (rowCount * rawImage.Stride);
                    int columnCount = 0;
                    for (; columnCount < binaryHorizontalBytes; columnCount++)
                    {
                        // insert the 2 nybbles as ASCII;
                        int hb = (scanLine[columnCount]) >> 4;
                        int lb = (scanLine[columnCount]) & 0x0F;
                        graphicData += hexa[hb].ToString();
                        graphicData += hexa[lb].ToString();
                    }
                    if (binaryHorizontalBytes != horizontalBytes)
                    {
                        // trim down -> this byte doesn't need to have all of it's pixels written to the printer
                        int bitsInLastByte = baseImage.Width % 8;
                        // Same partial-byte handling as in GetBitmapString: the Width % 8 table
                        // entries are OR'd in before the lookup.
                        int hb = ((scanLine[columnCount]) >> 4) | trimBinary[bitsInLastByte];
                        int lb = ((scanLine[columnCount]) & 0x0F) | trimHex[bitsInLastByte];
                        graphicData += hexa[hb].ToString();
                        graphicData += hexa[lb].ToString();
                    }
                }
                graphicData += "\r\n";
                // The next item starts below the image plus bitmapHeightIncrement.
                yPos = yPos + baseImage.Height + bitmapHeightIncrement;
                return graphicData;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Label-mode entry point for a file. It requires a .BMP extension and returns the EG text
        /// from ConvertBitmapToString, which also moves yPos.
        /// </summary>
        protected string PrintBitmap(string fileName, int alignment)
        {
            try
            {
                // Create a bitmap
                Bitmap bm = new Bitmap(fileName);
                // Reached only after the constructor has decoded the file, so an unreadable image
                // fails before the extension test.
                if (Path.GetExtension(fileName).ToUpper() != ".BMP")
                {
                    throw new PosControlException("Bad Format", ErrorCode.Extended, 207);
                }

                // Convert the bitmap to a string
                string graphicData = ConvertBitmapToString(fileName, bm, alignment);
                return graphicData;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Maps a BarCodeSymbology to the name string returned for it. Example: Rss14 gives
        /// "GS1DATABAR". Any symbology not listed throws with ErrorCode.Illegal and names the
        /// symbology in the message.
        /// </summary>
        private string GetBarcodeType(BarCodeSymbology symbology)
        {
            try
            {
                string CpclBarcode = string.Empty;
                switch (symbology)
                {
                    case BarCodeSymbology.Codabar: CpclBarcode = "CODABAR"; break;
                    case BarCodeSymbology.Code128: CpclBarcode = "CODE128"; break;
                    case BarCodeSymbology.Code128Parsed: CpclBarcode = "CODE128PARSED"; break;
                    case BarCodeSymbology.Code39: CpclBarcode = "CODE39"; break;
                    case BarCodeSymbology.Code93: CpclBarcode = "CODE93"; break;
                    case BarCodeSymbology.Ean128: CpclBarcode = "EAN128"; break;
                    case BarCodeSymbology.Ean13S: CpclBarcode = "EAN13S"; break;
                    case BarCodeSymbology.Ean8S: CpclBarcode = "EAN8S"; break;
                    case BarCodeSymbology.EanJan8: CpclBarcode = "EANJAN8"; break;
                    case BarCodeSymbology.EanJan13: CpclBarcode = "EANJAN13"; break;
                    case BarCodeSymbology.Itf: CpclBarcode = "ITF"; break;
                    case BarCodeSymbology.MaxiCode: CpclBarcode = "MAXICODE"; break;
                    case BarCodeSymbology.Pdf417: CpclBarcode = "PDF417"; break;
                    case BarCodeSymbology.Rss14: CpclBarcode = "GS1DATABAR"; break;
                    case BarCodeSymbology.RssExpanded: CpclBarcode = "GS1DATABAREXPANDED"; break;
                    case BarCodeSymbology.Upca: CpclBarcode = "UPCA"; break;
                    case BarCodeSymbology.Upcas: CpclBarcode = "UPCAS"; break;
                    case BarCodeSymbology.Upce: CpclBarcode = "UPCE"; break;
                    case BarCodeSymbology.Upces: CpclBarcode = "UPCES"; break;
                    case BarCodeSymbology.Upcd2: CpclBarcode = "UPCD2"; break;
                    case BarCodeSymbology.Upcd5: CpclBarcode = "UPCD5"; break;
                    case BarCodeSymbology.Ocra: CpclBarcode = "OCRA"; break;
                    default: throw new PosControlException("Symbology Type " + symbology.ToString()
                                 + " not supported", ErrorCode.Illegal);
                }
                return CpclBarcode;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Checks one parsed escape code against the printer capability flags and the shared valueN
        /// and flagChk fields. It returns normally when the sequence may be used and throws
        /// PosControlException otherwise. fT, uF, lF, R and *R always pass; rF, rvC, sC, fC, tbC,
        /// tpC, stC, dL and sP always throw; unlisted codes throw "Invalid Escape Sequence".
        /// </summary>
        private void CheckValidateDataException(string escChar, int hashValue)
        {
            try
            {
                switch (escChar)
                {
                    case "fT":
                    case "uF":
                    case "lF":
                    case "R":
                    case "*R":
                        break;
                    case "P":
                        // The cut sequence is allowed only when CapRecPaperCut is set.
                        if (CapRecPaperCut)
                            break;
                        throw new PosControlException("Cut operation not supported", ErrorCode.Failure);
                    case "sL":
                        if (CapRecStamp)
                            break;
                        throw new PosControlException("Fire stamp operation not supported", ErrorCode.Failure);
                    // A bitmap needs CapRecBitmap, a valueN of at most 20, and a rotationMode
                    // other than Left90, Right90 or Rotate180. These conditions are tested in that
                    // order.
                    case "B":
                        if (!CapRecBitmap)
                            throw new PosControlException("Bitmap print not supported", ErrorCode.Failure);
                        else if (valueN > 20)
                            throw new PosControlException("Invalid Bitmap Number", ErrorCode.Failure);
                        else if ((rotationMode == "Left90")
                            || (rotationMode == "Right90")
                            || (rotationMode == "Rotate180"))
                            throw new PosControlException("Bitmap rotation not supported", ErrorCode.Illegal);
                        break;
                    case "rF":
                        throw new PosControlException("Reverse feed operation not supported", ErrorCode.Failure);
                    case "bC":
                        if (!CapRecBold)
                            throw new PosControlException("Bold operation not supported", ErrorCode.Failure);
                        // Passes when valueN is negative, or when valueN is 0 and flagChk is
                        // false. Traced: valueN -1 passes; 0 with flagChk true throws; 2 throws.
                        // The same test is used for !bC, !uC, cA, rA, lA, bL, tL and N.
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|bC", ErrorCode.Illegal);
                    case "!bC":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|!bC", ErrorCode.Illegal);
                    case "!uC":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|!uC", ErrorCode.Illegal);
                    case "uC":
                        // uC rejects a zero valueN only when flagChk is set, then also requires
                        // CapRecUnderline.
                        if ((flagChk) && (valueN == 0))
                            throw new PosControlException("Invalid Escape Sequence - ESC|uC", ErrorCode.Illegal);
                        if (CapRecUnderline)
                            break;
                        throw new PosControlException("Underline font operation not supported", ErrorCode.Failure);
                    case "iC":
                        if (CapRecItalic)
                            break;
                        throw new PosControlException("Italics font operation not supported", ErrorCode.Failure);
                    case "rC":
                        if (CapRec2Color)
                            break;
                        throw new PosControlException("Alternate color not supported", ErrorCode.Failure);
                    case "rvC":
                        throw new PosControlException("Reverse video operation not supported", ErrorCode.Failure);
                    case "sC":
                        throw new PosControlException("Shading operation not supported", ErrorCode.Failure);
                    case "C":
                        // hashValue chooses the size: 2 is double wide, 3 double high, 4 both,
                        // each gated by its capability. 1 and negative values pass unchecked; 0
                        // and anything above 4 throw.
                        if (hashValue == 2)
                        {
                            if (CapRecDWide)
                                break;
                            throw new PosControlException("Double wide characters not supported", ErrorCode.Failure);
                        }
                        else if (hashValue == 3)
                        {
                            if (CapRecDHigh)
                                break;
                            throw new PosControlException("Double high characters not supported", ErrorCode.Failure);
                        }
                        else if (hashValue == 4)
                        {
                            if (CapRecDWideDHigh)
                                break;
                            throw new PosControlException("Double high/wide characters not supported", ErrorCode.Failure);
                        }
                        else if ((hashValue > 4) || (hashValue == 0))
                            throw new PosControlException("Invalid Escape Sequence - ESC|#C", ErrorCode.Failure);
                        break;
                    case "fC":
                        throw new PosControlException("RGB color operation not supported", ErrorCode.Failure);
                    case "tbC":
                        throw new PosControlException("Subscript characters not supported", ErrorCode.Failure);
                    case "tpC":
                        throw new PosControlException("Superscript characters not supported", ErrorCode.Failure);
                    case "E":
                        // E rejects only a valueN of 0; negative and positive counts pass.
                        if (valueN == 0)
                            throw new PosControlException("Invalid Escape Sequence - ESC|#E", ErrorCode.Failure);
                        break;
                    case "cA":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|cA", ErrorCode.Failure);
                    case "rA":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|rA", ErrorCode.Failure);
                    case "lA":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|lA", ErrorCode.Failure);
                    case "bL":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|bL", ErrorCode.Failure);
                    case "tL":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|tL", ErrorCode.Failure);
                    case "N":
                        if ((valueN <= 0) && ((!flagChk) || (valueN != 0)))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|N", ErrorCode.Failure);
                    case "vC":
                        // vC and hC accept valueN from 1 to 16 inclusive; 0 and 17 throw.
                        if ((valueN >= 1) && (valueN <= 16))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|#vC", ErrorCode.Failure);
                    case "hC":
                        if ((valueN >= 1) && (valueN <= 16))
                            break;
                        throw new PosControlException("Invalid Escape Sequence - ESC|#hC", ErrorCode.Failure);
                    case "stC":
                        throw new PosControlException("Invalid Escape Sequence - ESC|*#stC", ErrorCode.Failure);
                    case "dL":
                        throw new PosControlException("Invalid Escape Sequence - ESC|*#dL", ErrorCode.Failure);
                    case "sP":
                        throw new PosControlException("Invalid Escape Sequence - ESC|#sP", ErrorCode.Failure);
                    case "fP":
                        // fP uses the same CapRecPaperCut test and message as P.
                        if (CapRecPaperCut)
                            break;
                        throw new PosControlException("Cut operation not supported", ErrorCode.Failure);
                    default: throw new PosControlException("Invalid Escape Sequence", ErrorCode.Failure);
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the file's whole contents as one string, decoded by StreamReader. The reader and
        /// the stream are both closed before the text is returned.
        /// </summary>
        public string LoadBitmap(string fileName)
        {
            try
            {
                FileStream inFile = new FileStream(fileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                StreamReader sr = new StreamReader(inFile);
                string buff = sr.ReadToEnd();
                sr.Close();
                inFile.Close();
                return buff;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
