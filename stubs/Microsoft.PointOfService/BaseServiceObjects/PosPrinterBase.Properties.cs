// Stand-in for the property getters and setters of POS for .NET's PosPrinterBase
// (Microsoft.PointOfService.BaseServiceObjects): each returns or stores the member of the same name
// in Properties, where the service object sets its capabilities and states.
using System;
using System.Drawing;

namespace Microsoft.PointOfService.BaseServiceObjects
{
    public abstract partial class PosPrinterBase
    {
        public override PowerNotification PowerNotify { get { return Properties.PowerNotify; } set { Properties.PowerNotify = value; } }
        public override string CheckHealthText { get { return Properties.CheckHealthText; } }
        public override string DeviceDescription { get { return Properties.DeviceDescription; } }
        public override string DeviceName { get { return Properties.DeviceName; } }
        public override PowerState PowerState { get { return Properties.PowerState; } }
        public override string ServiceObjectDescription { get { return Properties.ServiceObjectDescription; } }
        public override Version ServiceObjectVersion { get { return Properties.ServiceObjectVersion; } }
        public override bool CapCompareFirmwareVersion { get { return Properties.CapCompareFirmwareVersion; } }
        public override PowerReporting CapPowerReporting { get { return Properties.CapPowerReporting; } }
        public override bool CapStatisticsReporting { get { return Properties.CapStatisticsReporting; } }
        public override bool CapUpdateFirmware { get { return Properties.CapUpdateFirmware; } }
        public override bool CapUpdateStatistics { get { return Properties.CapUpdateStatistics; } }

        /// <summary>
        /// Setters here store any value as given. They do not check the device state or the lists
        /// such as RecLineCharsList and CharacterSetList. UnifiedPOS checks both before a value is
        /// accepted.
        /// </summary>
        public override bool AsyncMode { get { return Properties.AsyncMode; } set { Properties.AsyncMode = value; } }
        public override bool MapCharacterSet { get { return Properties.MapCharacterSet; } set { Properties.MapCharacterSet = value; } }
        public override int CharacterSet { get { return Properties.CharacterSet; } set { Properties.CharacterSet = value; } }
        public override MapMode MapMode { get { return Properties.MapMode; } set { Properties.MapMode = value; } }
        public override PrinterCartridgeNotify CartridgeNotify { get { return Properties.CartridgeNotify; } set { Properties.CartridgeNotify = value; } }
        public override Rotation RotateSpecial { get { return Properties.RotateSpecial; } set { Properties.RotateSpecial = value; } }
        public override int CapCharacterSet { get { return Properties.CapCharacterSet; } }
        public override int[] CharacterSetList { get { return Properties.CharacterSetList; } }
        public override string[] FontTypefaceList { get { return Properties.FontTypefaceList; } }
        public override bool CoverOpen { get { return Properties.CoverOpen; } }
        public override PrinterErrorLevel ErrorLevel { get { return Properties.ErrorLevel; } }
        public override PrinterStation ErrorStation { get { return Properties.ErrorStation; } }
        public override string ErrorString { get { return Properties.ErrorString; } }

        public override bool CapConcurrentJrnRec { get { return Properties.CapConcurrentJrnRec; } }
        public override bool CapConcurrentJrnSlp { get { return Properties.CapConcurrentJrnSlp; } }
        public override bool CapConcurrentPageMode { get { return Properties.CapConcurrentPageMode; } }
        public override bool CapConcurrentRecSlp { get { return Properties.CapConcurrentRecSlp; } }
        public override bool CapCoverSensor { get { return Properties.CapCoverSensor; } }
        public override bool CapMapCharacterSet { get { return Properties.CapMapCharacterSet; } }
        public override bool CapTransaction { get { return Properties.CapTransaction; } }

        public override PageModeDescriptors PageModeDescriptor { get { return Properties.PageModeDescriptor; } }
        public override Point PageModeArea { get { return Properties.PageModeArea; } }
        public override Rectangle PageModePrintArea { get { return Properties.PageModePrintArea; } set { Properties.PageModePrintArea = value; } }
        public override PageModePrintDirection PageModePrintDirection { get { return Properties.PageModePrintDirection; } set { Properties.PageModePrintDirection = value; } }
        public override PrinterStation PageModeStation { get { return Properties.PageModeStation; } set { Properties.PageModeStation = value; } }
        public override int PageModeHorizontalPosition { get { return Properties.PageModeHorizontalPosition; } set { Properties.PageModeHorizontalPosition = value; } }
        public override int PageModeVerticalPosition { get { return Properties.PageModeVerticalPosition; } set { Properties.PageModeVerticalPosition = value; } }

        public override bool CapJrnPresent { get { return Properties.CapJrnPresent; } }
        public override bool CapJrn2Color { get { return Properties.CapJrn2Color; } }
        public override bool CapJrnBold { get { return Properties.CapJrnBold; } }
        public override bool CapJrnDHigh { get { return Properties.CapJrnDHigh; } }
        public override bool CapJrnDWide { get { return Properties.CapJrnDWide; } }
        public override bool CapJrnDWideDHigh { get { return Properties.CapJrnDWideDHigh; } }
        public override bool CapJrnEmptySensor { get { return Properties.CapJrnEmptySensor; } }
        public override bool CapJrnItalic { get { return Properties.CapJrnItalic; } }
        public override bool CapJrnNearEndSensor { get { return Properties.CapJrnNearEndSensor; } }
        public override bool CapJrnUnderline { get { return Properties.CapJrnUnderline; } }
        public override PrinterCartridgeSensors CapJrnCartridgeSensor { get { return Properties.CapJrnCartridgeSensor; } }
        public override PrinterColors CapJrnColor { get { return Properties.CapJrnColor; } }
        public override PrinterCartridgeStates JrnCartridgeState { get { return Properties.JrnCartridgeState; } }
        public override PrinterColors JrnCurrentCartridge { get { return Properties.JrnCurrentCartridge; } set { Properties.JrnCurrentCartridge = value; } }
        public override bool JrnEmpty { get { return Properties.JrnEmpty; } }
        public override bool JrnNearEnd { get { return Properties.JrnNearEnd; } }
        public override bool JrnLetterQuality { get { return Properties.JrnLetterQuality; } set { Properties.JrnLetterQuality = value; } }
        public override int JrnLineChars { get { return Properties.JrnLineChars; } set { Properties.JrnLineChars = value; } }
        public override int[] JrnLineCharsList { get { return Properties.JrnLineCharsList; } }
        public override int JrnLineHeight { get { return Properties.JrnLineHeight; } set { Properties.JrnLineHeight = value; } }
        public override int JrnLineSpacing { get { return Properties.JrnLineSpacing; } set { Properties.JrnLineSpacing = value; } }
        public override int JrnLineWidth { get { return Properties.JrnLineWidth; } }

        public override bool CapRecPresent { get { return Properties.CapRecPresent; } }
        public override bool CapRec2Color { get { return Properties.CapRec2Color; } }
        public override bool CapRecBarCode { get { return Properties.CapRecBarCode; } }
        public override bool CapRecBitmap { get { return Properties.CapRecBitmap; } }
        public override bool CapRecBold { get { return Properties.CapRecBold; } }
        public override bool CapRecDHigh { get { return Properties.CapRecDHigh; } }
        public override bool CapRecDWide { get { return Properties.CapRecDWide; } }
        public override bool CapRecDWideDHigh { get { return Properties.CapRecDWideDHigh; } }
        public override bool CapRecEmptySensor { get { return Properties.CapRecEmptySensor; } }
        public override bool CapRecItalic { get { return Properties.CapRecItalic; } }
        public override bool CapRecLeft90 { get { return Properties.CapRecLeft90; } }
        public override bool CapRecNearEndSensor { get { return Properties.CapRecNearEndSensor; } }
        public override bool CapRecPageMode { get { return Properties.CapRecPageMode; } }
        public override bool CapRecPaperCut { get { return Properties.CapRecPaperCut; } }
        public override bool CapRecRight90 { get { return Properties.CapRecRight90; } }
        public override bool CapRecRotate180 { get { return Properties.CapRecRotate180; } }
        public override bool CapRecStamp { get { return Properties.CapRecStamp; } }
        public override bool CapRecUnderline { get { return Properties.CapRecUnderline; } }
        public override PrinterCartridgeSensors CapRecCartridgeSensor { get { return Properties.CapRecCartridgeSensor; } }
        public override PrinterColors CapRecColor { get { return Properties.CapRecColor; } }
        public override PrinterMarkFeeds CapRecMarkFeed { get { return Properties.CapRecMarkFeed; } }
        public override LineDirection CapRecRuledLine { get { return Properties.CapRecRuledLine; } }
        public override Rotation[] RecBarCodeRotationList { get { return Properties.RecBarCodeRotationList; } }
        public override Rotation[] RecBitmapRotationList { get { return Properties.RecBitmapRotationList; } }
        public override PrinterCartridgeStates RecCartridgeState { get { return Properties.RecCartridgeState; } }
        public override PrinterColors RecCurrentCartridge { get { return Properties.RecCurrentCartridge; } set { Properties.RecCurrentCartridge = value; } }
        public override bool RecEmpty { get { return Properties.RecEmpty; } }
        public override bool RecNearEnd { get { return Properties.RecNearEnd; } }
        public override bool RecLetterQuality { get { return Properties.RecLetterQuality; } set { Properties.RecLetterQuality = value; } }
        public override int RecLineChars { get { return Properties.RecLineChars; } set { Properties.RecLineChars = value; } }
        public override int[] RecLineCharsList { get { return Properties.RecLineCharsList; } }
        public override int RecLineHeight { get { return Properties.RecLineHeight; } set { Properties.RecLineHeight = value; } }
        public override int RecLineSpacing { get { return Properties.RecLineSpacing; } set { Properties.RecLineSpacing = value; } }
        public override int RecLineWidth { get { return Properties.RecLineWidth; } }
        public override int RecLinesToPaperCut { get { return Properties.RecLinesToPaperCut; } }
        public override int RecSidewaysMaxChars { get { return Properties.RecSidewaysMaxChars; } }
        public override int RecSidewaysMaxLines { get { return Properties.RecSidewaysMaxLines; } }

        public override bool CapSlpPresent { get { return Properties.CapSlpPresent; } }
        public override bool CapSlp2Color { get { return Properties.CapSlp2Color; } }
        public override bool CapSlpBarCode { get { return Properties.CapSlpBarCode; } }
        public override bool CapSlpBitmap { get { return Properties.CapSlpBitmap; } }
        public override bool CapSlpBold { get { return Properties.CapSlpBold; } }
        public override bool CapSlpBothSidesPrint { get { return Properties.CapSlpBothSidesPrint; } }
        public override bool CapSlpDHigh { get { return Properties.CapSlpDHigh; } }
        public override bool CapSlpDWide { get { return Properties.CapSlpDWide; } }
        public override bool CapSlpDWideDHigh { get { return Properties.CapSlpDWideDHigh; } }
        public override bool CapSlpEmptySensor { get { return Properties.CapSlpEmptySensor; } }
        public override bool CapSlpFullSlip { get { return Properties.CapSlpFullSlip; } }
        public override bool CapSlpItalic { get { return Properties.CapSlpItalic; } }
        public override bool CapSlpLeft90 { get { return Properties.CapSlpLeft90; } }
        public override bool CapSlpNearEndSensor { get { return Properties.CapSlpNearEndSensor; } }
        public override bool CapSlpPageMode { get { return Properties.CapSlpPageMode; } }
        public override bool CapSlpRight90 { get { return Properties.CapSlpRight90; } }
        public override bool CapSlpRotate180 { get { return Properties.CapSlpRotate180; } }
        public override bool CapSlpUnderline { get { return Properties.CapSlpUnderline; } }
        public override PrinterCartridgeSensors CapSlpCartridgeSensor { get { return Properties.CapSlpCartridgeSensor; } }
        public override PrinterColors CapSlpColor { get { return Properties.CapSlpColor; } }
        public override LineDirection CapSlpRuledLine { get { return Properties.CapSlpRuledLine; } }
        public override Rotation[] SlpBarCodeRotationList { get { return Properties.SlpBarCodeRotationList; } }
        public override PrinterCartridgeStates SlpCartridgeState { get { return Properties.SlpCartridgeState; } }
        public override PrinterColors SlpCurrentCartridge { get { return Properties.SlpCurrentCartridge; } set { Properties.SlpCurrentCartridge = value; } }
        public override bool SlpEmpty { get { return Properties.SlpEmpty; } }
        public override bool SlpNearEnd { get { return Properties.SlpNearEnd; } }
        public override bool SlpLetterQuality { get { return Properties.SlpLetterQuality; } set { Properties.SlpLetterQuality = value; } }
        public override int SlpLineChars { get { return Properties.SlpLineChars; } set { Properties.SlpLineChars = value; } }
        public override int[] SlpLineCharsList { get { return Properties.SlpLineCharsList; } }
        public override int SlpLineHeight { get { return Properties.SlpLineHeight; } set { Properties.SlpLineHeight = value; } }
        public override int SlpLineSpacing { get { return Properties.SlpLineSpacing; } set { Properties.SlpLineSpacing = value; } }
        public override int SlpLineWidth { get { return Properties.SlpLineWidth; } }
        public override int SlpLinesNearEndToEnd { get { return Properties.SlpLinesNearEndToEnd; } }
        public override int SlpMaxLines { get { return Properties.SlpMaxLines; } }
        public override int SlpSidewaysMaxChars { get { return Properties.SlpSidewaysMaxChars; } }
        public override int SlpSidewaysMaxLines { get { return Properties.SlpSidewaysMaxLines; } }
        public override PrinterSide SlpPrintSide { get { return Properties.SlpPrintSide; } }
    }
}
