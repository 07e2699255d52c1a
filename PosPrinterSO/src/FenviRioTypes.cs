namespace PosPrinterSO
{
    /// <summary>
    /// Metrics of one font of the CPCL table in Font.xml, in dots. A struct, because
    /// SetFontTypeface fills the one field objFontTypeFace again for every row it adds to hsFont.
    /// </summary>
    public struct FontTypeFace
    {
        public string fontNumber;
        public int fontSize;
        public int fontHeight;
        public int fontWidth;
        public int lineHeight;
        public int charGapWidth;
        public int totalCharWidth;
    }

    /// <summary>
    /// A bitmap stored by SetBitmap and printed by ESC|#B: the hex rows of the EG command, its size
    /// in dots and its alignment (-1 left, -2 centre, -3 right). A slot whose graphicData is null is
    /// not assigned.
    /// </summary>
    public struct BitmapInfo
    {
        public string graphicData;
        public int width;
        public int height;
        public int alignment;
    }
}

namespace Pos.PosPrint
{
    /// <summary>
    /// Printer state as IsPrinterReady reports it.
    /// </summary>
    public enum PrinterState
    {
        Idle = 0,
        Busy = 1,
        Error = 2
    }
}
