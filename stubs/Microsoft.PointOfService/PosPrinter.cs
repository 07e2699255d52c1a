// Stand-in for PosPrinter of POS for .NET (Microsoft.PointOfService): the printer's control
// surface as MelraLin and FendaVel call it and PosPrinterSO overrides it. Every member
// is abstract; BaseServiceObjects.PosPrinterBase implements them.
using System;
using System.Drawing;

namespace Microsoft.PointOfService
{
    /// <summary>
    /// Only some members of the library's PosPrinter are declared here; the library class also has
    /// members such as PrintMemoryBitmap, which this stub lacks, so code built against it cannot
    /// call them.
    /// </summary>
    public abstract class PosPrinter : PosDevice
    {
        // Alignment values that PrintBitmap, SetBitmap and PrintBarCode take in place of a dot
        // position.
        public const int PrinterBitmapLeft = -1;
        public const int PrinterBitmapCenter = -2;
        public const int PrinterBitmapRight = -3;
        public const int PrinterBarCodeLeft = -1;
        public const int PrinterBarCodeCenter = -2;
        public const int PrinterBarCodeRight = -3;

        public abstract event DeviceErrorEventHandler ErrorEvent;
        public abstract event OutputCompleteEventHandler OutputCompleteEvent;

        public abstract void PrintNormal(PrinterStation station, string data);
        public abstract void PrintImmediate(PrinterStation station, string data);
        public abstract void PrintTwoNormal(PrinterStation stations, string data1, string data2);
        public abstract void PrintBarCode(PrinterStation station, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition);
        public abstract void PrintBitmap(PrinterStation station, string fileName, int width, int alignment);
        public abstract void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment);
        public abstract void SetLogo(PrinterLogoLocation location, string data);
        public abstract void TransactionPrint(PrinterStation station, PrinterTransactionControl control);
        public abstract void RotatePrint(PrinterStation station, PrintRotation rotation);
        public abstract void PageModePrint(PageModePrintControl control);
        public abstract void ClearPrintArea();
        public abstract void CutPaper(int percentage);
        public abstract void MarkFeed(PrinterMarkFeeds type);
        public abstract void ValidateData(PrinterStation station, string data);
        public abstract void ClearOutput();
        public abstract void BeginInsertion(int timeout);
        public abstract void EndInsertion();
        public abstract void BeginRemoval(int timeout);
        public abstract void EndRemoval();
        public abstract void ChangePrintSide(PrinterSide side);
        public abstract void DrawRuledLine(PrinterStation station, string positionList, LineDirection lineDirection, int lineWidth, LineStyle lineStyle, int lineColor);

        public abstract bool AsyncMode { get; set; }
        public abstract bool FlagWhenIdle { get; set; }
        public abstract bool MapCharacterSet { get; set; }
        public abstract int CharacterSet { get; set; }
        public abstract MapMode MapMode { get; set; }
        public abstract PrinterCartridgeNotify CartridgeNotify { get; set; }
        public abstract Rotation RotateSpecial { get; set; }
        public abstract int OutputId { get; }
        public abstract int CapCharacterSet { get; }
        public abstract int[] CharacterSetList { get; }
        public abstract string[] FontTypefaceList { get; }
        public abstract bool CoverOpen { get; }
        public abstract PrinterErrorLevel ErrorLevel { get; }
        public abstract PrinterStation ErrorStation { get; }
        public abstract string ErrorString { get; }

        public abstract bool CapConcurrentJrnRec { get; }
        public abstract bool CapConcurrentJrnSlp { get; }
        public abstract bool CapConcurrentPageMode { get; }
        public abstract bool CapConcurrentRecSlp { get; }
        public abstract bool CapCoverSensor { get; }
        public abstract bool CapMapCharacterSet { get; }
        public abstract bool CapTransaction { get; }

        public abstract PageModeDescriptors PageModeDescriptor { get; }
        public abstract Point PageModeArea { get; }
        public abstract Rectangle PageModePrintArea { get; set; }
        public abstract PageModePrintDirection PageModePrintDirection { get; set; }
        public abstract PrinterStation PageModeStation { get; set; }
        public abstract int PageModeHorizontalPosition { get; set; }
        public abstract int PageModeVerticalPosition { get; set; }

        public abstract bool CapJrnPresent { get; }
        public abstract bool CapJrn2Color { get; }
        public abstract bool CapJrnBold { get; }
        public abstract bool CapJrnDHigh { get; }
        public abstract bool CapJrnDWide { get; }
        public abstract bool CapJrnDWideDHigh { get; }
        public abstract bool CapJrnEmptySensor { get; }
        public abstract bool CapJrnItalic { get; }
        public abstract bool CapJrnNearEndSensor { get; }
        public abstract bool CapJrnUnderline { get; }
        public abstract PrinterCartridgeSensors CapJrnCartridgeSensor { get; }
        public abstract PrinterColors CapJrnColor { get; }
        public abstract PrinterCartridgeStates JrnCartridgeState { get; }
        public abstract PrinterColors JrnCurrentCartridge { get; set; }
        public abstract bool JrnEmpty { get; }
        public abstract bool JrnNearEnd { get; }
        public abstract bool JrnLetterQuality { get; set; }
        public abstract int JrnLineChars { get; set; }
        public abstract int[] JrnLineCharsList { get; }
        public abstract int JrnLineHeight { get; set; }
        public abstract int JrnLineSpacing { get; set; }
        public abstract int JrnLineWidth { get; }

        public abstract bool CapRecPresent { get; }
        public abstract bool CapRec2Color { get; }
        public abstract bool CapRecBarCode { get; }
        public abstract bool CapRecBitmap { get; }
        public abstract bool CapRecBold { get; }
        public abstract bool CapRecDHigh { get; }
        public abstract bool CapRecDWide { get; }
        public abstract bool CapRecDWideDHigh { get; }
        public abstract bool CapRecEmptySensor { get; }
        public abstract bool CapRecItalic { get; }
        public abstract bool CapRecLeft90 { get; }
        public abstract bool CapRecNearEndSensor { get; }
        public abstract bool CapRecPageMode { get; }
        public abstract bool CapRecPaperCut { get; }
        public abstract bool CapRecRight90 { get; }
        public abstract bool CapRecRotate180 { get; }
        public abstract bool CapRecStamp { get; }
        public abstract bool CapRecUnderline { get; }
        public abstract PrinterCartridgeSensors CapRecCartridgeSensor { get; }
        public abstract PrinterColors CapRecColor { get; }
        public abstract PrinterMarkFeeds CapRecMarkFeed { get; }
        public abstract LineDirection CapRecRuledLine { get; }
        public abstract Rotation[] RecBarCodeRotationList { get; }
        public abstract Rotation[] RecBitmapRotationList { get; }
        public abstract PrinterCartridgeStates RecCartridgeState { get; }
        public abstract PrinterColors RecCurrentCartridge { get; set; }
        public abstract bool RecEmpty { get; }
        public abstract bool RecNearEnd { get; }
        public abstract bool RecLetterQuality { get; set; }
        public abstract int RecLineChars { get; set; }
        public abstract int[] RecLineCharsList { get; }
        public abstract int RecLineHeight { get; set; }
        public abstract int RecLineSpacing { get; set; }
        public abstract int RecLineWidth { get; }
        public abstract int RecLinesToPaperCut { get; }
        public abstract int RecSidewaysMaxChars { get; }
        public abstract int RecSidewaysMaxLines { get; }

        public abstract bool CapSlpPresent { get; }
        public abstract bool CapSlp2Color { get; }
        public abstract bool CapSlpBarCode { get; }
        public abstract bool CapSlpBitmap { get; }
        public abstract bool CapSlpBold { get; }
        public abstract bool CapSlpBothSidesPrint { get; }
        public abstract bool CapSlpDHigh { get; }
        public abstract bool CapSlpDWide { get; }
        public abstract bool CapSlpDWideDHigh { get; }
        public abstract bool CapSlpEmptySensor { get; }
        public abstract bool CapSlpFullSlip { get; }
        public abstract bool CapSlpItalic { get; }
        public abstract bool CapSlpLeft90 { get; }
        public abstract bool CapSlpNearEndSensor { get; }
        public abstract bool CapSlpPageMode { get; }
        public abstract bool CapSlpRight90 { get; }
        public abstract bool CapSlpRotate180 { get; }
        public abstract bool CapSlpUnderline { get; }
        public abstract PrinterCartridgeSensors CapSlpCartridgeSensor { get; }
        public abstract PrinterColors CapSlpColor { get; }
        public abstract LineDirection CapSlpRuledLine { get; }
        public abstract Rotation[] SlpBarCodeRotationList { get; }
        public abstract PrinterCartridgeStates SlpCartridgeState { get; }
        public abstract PrinterColors SlpCurrentCartridge { get; set; }
        public abstract bool SlpEmpty { get; }
        public abstract bool SlpNearEnd { get; }
        public abstract bool SlpLetterQuality { get; set; }
        public abstract int SlpLineChars { get; set; }
        public abstract int[] SlpLineCharsList { get; }
        public abstract int SlpLineHeight { get; set; }
        public abstract int SlpLineSpacing { get; set; }
        public abstract int SlpLineWidth { get; }
        public abstract int SlpLinesNearEndToEnd { get; }
        public abstract int SlpMaxLines { get; }
        public abstract int SlpSidewaysMaxChars { get; }
        public abstract int SlpSidewaysMaxLines { get; }
        public abstract PrinterSide SlpPrintSide { get; }
    }
}
