// Stand-in for the property store of POS for .NET's PosPrinterBase
// (Microsoft.PointOfService.BaseServiceObjects): the service object sets its capabilities and
// states here (PosPrinterSO, Open and DeviceEnabled), and PosPrinterBase's public getters return
// them. Each member may be set; the defaults are those of a printer that reports nothing.
using System;
using System.Drawing;

namespace Microsoft.PointOfService.BaseServiceObjects
{
    /// <summary>
    /// Keeps a POS printer's capability flags, station states, line metrics and page-mode settings
    /// as plain auto-properties that any caller may read or overwrite, with no range or consistency
    /// checks. The constructor gives every string property and every list property an empty value
    /// instead of null, and sets power state, error level, map mode, special rotation and page-mode
    /// direction and station to fixed starting values. ServiceObjectVersion stays null, and the
    /// remaining members keep their type defaults: false, zero, the first enum member, or an empty
    /// point or rectangle.
    /// </summary>
    public class PosPrinterProperties
    {
        public PosPrinterProperties()
        {
            PowerState = PowerState.Unknown;
            ErrorLevel = PrinterErrorLevel.None;
            MapMode = MapMode.Dots;
            RotateSpecial = Rotation.Normal;
            PageModePrintDirection = PageModePrintDirection.LeftToRight;
            PageModeStation = PrinterStation.Receipt;
            CheckHealthText = string.Empty;
            DeviceDescription = string.Empty;
            DeviceName = string.Empty;
            ServiceObjectDescription = string.Empty;
            ErrorString = string.Empty;
            TopLogo = string.Empty;
            BottomLogo = string.Empty;
            CharacterSetList = new int[0];
            FontTypefaceList = new string[0];
            JrnLineCharsList = new int[0];
            RecLineCharsList = new int[0];
            SlpLineCharsList = new int[0];
            RecBarCodeRotationList = new Rotation[0];
            RecBitmapRotationList = new Rotation[0];
            SlpBarCodeRotationList = new Rotation[0];
        }

        public string CheckHealthText { get; set; }
        public string DeviceDescription { get; set; }
        public string DeviceName { get; set; }
        public PowerState PowerState { get; set; }
        public PowerNotification PowerNotify { get; set; }
        public string ServiceObjectDescription { get; set; }
        public Version ServiceObjectVersion { get; set; }
        public bool CapCompareFirmwareVersion { get; set; }
        public PowerReporting CapPowerReporting { get; set; }
        public bool CapStatisticsReporting { get; set; }
        public bool CapUpdateFirmware { get; set; }
        public bool CapUpdateStatistics { get; set; }

        public bool AsyncMode { get; set; }
        public bool FlagWhenIdle { get; set; }
        public bool MapCharacterSet { get; set; }
        public int CharacterSet { get; set; }
        public MapMode MapMode { get; set; }
        public PrinterCartridgeNotify CartridgeNotify { get; set; }
        public Rotation RotateSpecial { get; set; }
        public int CapCharacterSet { get; set; }
        public int[] CharacterSetList { get; set; }
        public string[] FontTypefaceList { get; set; }
        public bool CoverOpen { get; set; }
        public PrinterErrorLevel ErrorLevel { get; set; }
        public PrinterStation ErrorStation { get; set; }
        public string ErrorString { get; set; }
        public string TopLogo { get; set; }
        public string BottomLogo { get; set; }

        public bool CapConcurrentJrnRec { get; set; }
        public bool CapConcurrentJrnSlp { get; set; }
        public bool CapConcurrentPageMode { get; set; }
        public bool CapConcurrentRecSlp { get; set; }
        public bool CapCoverSensor { get; set; }
        public bool CapMapCharacterSet { get; set; }
        public bool CapTransaction { get; set; }

        public PageModeDescriptors PageModeDescriptor { get; set; }
        public Point PageModeArea { get; set; }
        public Rectangle PageModePrintArea { get; set; }
        public PageModePrintDirection PageModePrintDirection { get; set; }
        public PrinterStation PageModeStation { get; set; }
        public int PageModeHorizontalPosition { get; set; }
        public int PageModeVerticalPosition { get; set; }

        public bool CapJrnPresent { get; set; }
        public bool CapJrn2Color { get; set; }
        public bool CapJrnBold { get; set; }
        public bool CapJrnDHigh { get; set; }
        public bool CapJrnDWide { get; set; }
        public bool CapJrnDWideDHigh { get; set; }
        public bool CapJrnEmptySensor { get; set; }
        public bool CapJrnItalic { get; set; }
        public bool CapJrnNearEndSensor { get; set; }
        public bool CapJrnUnderline { get; set; }
        public PrinterCartridgeSensors CapJrnCartridgeSensor { get; set; }
        public PrinterColors CapJrnColor { get; set; }
        public PrinterCartridgeStates JrnCartridgeState { get; set; }
        public PrinterColors JrnCurrentCartridge { get; set; }
        public bool JrnEmpty { get; set; }
        public bool JrnNearEnd { get; set; }
        public bool JrnLetterQuality { get; set; }
        public int JrnLineChars { get; set; }
        public int[] JrnLineCharsList { get; set; }
        public int JrnLineHeight { get; set; }
        public int JrnLineSpacing { get; set; }
        public int JrnLineWidth { get; set; }

        public bool CapRecPresent { get; set; }
        public bool CapRec2Color { get; set; }
        public bool CapRecBarCode { get; set; }
        public bool CapRecBitmap { get; set; }
        public bool CapRecBold { get; set; }
        public bool CapRecDHigh { get; set; }
        public bool CapRecDWide { get; set; }
        public bool CapRecDWideDHigh { get; set; }
        public bool CapRecEmptySensor { get; set; }
        public bool CapRecItalic { get; set; }
        public bool CapRecLeft90 { get; set; }
        public bool CapRecNearEndSensor { get; set; }
        public bool CapRecPageMode { get; set; }
        public bool CapRecPaperCut { get; set; }
        public bool CapRecRight90 { get; set; }
        public bool CapRecRotate180 { get; set; }
        public bool CapRecStamp { get; set; }
        public bool CapRecUnderline { get; set; }
        public PrinterCartridgeSensors CapRecCartridgeSensor { get; set; }
        public PrinterColors CapRecColor { get; set; }
        public PrinterMarkFeeds CapRecMarkFeed { get; set; }
        public LineDirection CapRecRuledLine { get; set; }
        public Rotation[] RecBarCodeRotationList { get; set; }
        public Rotation[] RecBitmapRotationList { get; set; }
        public PrinterCartridgeStates RecCartridgeState { get; set; }
        public PrinterColors RecCurrentCartridge { get; set; }
        public bool RecEmpty { get; set; }
        public bool RecNearEnd { get; set; }
        public bool RecLetterQuality { get; set; }
        public int RecLineChars { get; set; }
        public int[] RecLineCharsList { get; set; }
        public int RecLineHeight { get; set; }
        public int RecLineSpacing { get; set; }
        public int RecLineWidth { get; set; }
        public int RecLinesToPaperCut { get; set; }
        public int RecSidewaysMaxChars { get; set; }
        public int RecSidewaysMaxLines { get; set; }

        public bool CapSlpPresent { get; set; }
        public bool CapSlp2Color { get; set; }
        public bool CapSlpBarCode { get; set; }
        public bool CapSlpBitmap { get; set; }
        public bool CapSlpBold { get; set; }
        public bool CapSlpBothSidesPrint { get; set; }
        public bool CapSlpDHigh { get; set; }
        public bool CapSlpDWide { get; set; }
        public bool CapSlpDWideDHigh { get; set; }
        public bool CapSlpEmptySensor { get; set; }
        public bool CapSlpFullSlip { get; set; }
        public bool CapSlpItalic { get; set; }
        public bool CapSlpLeft90 { get; set; }
        public bool CapSlpNearEndSensor { get; set; }
        public bool CapSlpPageMode { get; set; }
        public bool CapSlpRight90 { get; set; }
        public bool CapSlpRotate180 { get; set; }
        public bool CapSlpUnderline { get; set; }
        public PrinterCartridgeSensors CapSlpCartridgeSensor { get; set; }
        public PrinterColors CapSlpColor { get; set; }
        public LineDirection CapSlpRuledLine { get; set; }
        public Rotation[] SlpBarCodeRotationList { get; set; }
        public PrinterCartridgeStates SlpCartridgeState { get; set; }
        public PrinterColors SlpCurrentCartridge { get; set; }
        public bool SlpEmpty { get; set; }
        public bool SlpNearEnd { get; set; }
        public bool SlpLetterQuality { get; set; }
        public int SlpLineChars { get; set; }
        public int[] SlpLineCharsList { get; set; }
        public int SlpLineHeight { get; set; }
        public int SlpLineSpacing { get; set; }
        public int SlpLineWidth { get; set; }
        public int SlpLinesNearEndToEnd { get; set; }
        public int SlpMaxLines { get; set; }
        public int SlpSidewaysMaxChars { get; set; }
        public int SlpSidewaysMaxLines { get; set; }
        public PrinterSide SlpPrintSide { get; set; }
    }
}
