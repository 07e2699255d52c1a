// Stand-in for the enumerations of POS for .NET (Microsoft.PointOfService), written from the calls
// in MelraLin, PosPrinterSO and FendaVel. The numbers are the UnifiedPOS constants,
// because 002 passes them to and from OPOS callers as plain integers.
// Where the code spells one value two ways, both names exist. Enum.ToString gives one name per
// value, and the order of the members below makes it the name the callers compare with.

namespace Microsoft.PointOfService
{
    public enum ErrorCode
    {
        Success = 0,
        Closed = 101,
        Claimed = 102,
        NotClaimed = 103,
        NoService = 104,
        Disabled = 105,
        Illegal = 106,
        NoHardware = 107,
        Offline = 108,
        NoExist = 109,
        Exists = 110,
        Failure = 111,
        Timeout = 112,
        Busy = 113,
        Extended = 114
    }

    public enum ErrorResponse
    {
        Retry = 11,
        Clear = 12,
        ContinueInput = 13
    }

    public enum ErrorLocus
    {
        Output = 1,
        Input = 2,
        InputData = 3
    }

    public enum ControlState
    {
        Closed = 1,
        Idle = 2,
        Busy = 3,
        Error = 4
    }

    public enum PowerState
    {
        Unknown = 2000,
        Online = 2001,
        Off = 2002,
        Offline = 2003,
        OffOffline = 2004
    }

    public enum PowerReporting
    {
        None = 0,
        Standard = 1,
        Advanced = 2
    }

    public enum PowerNotification
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum HealthCheckLevel
    {
        Internal = 1,
        External = 2,
        Interactive = 3
    }

    public enum BinaryConversion
    {
        None = 0,
        Nibble = 1,
        Decimal = 2
    }

    public enum StatisticCategories
    {
        All = 0,
        Manufacturer = 1,
        Upos = 2
    }

    public enum CompareFirmwareResult
    {
        Older = 1,
        Same = 2,
        Newer = 3,
        Different = 4,
        Unknown = 5
    }

    public enum DeviceCompatibilities
    {
        Opos = 0,
        CompatibilityLevel1 = 1
    }

    public enum PrinterStation
    {
        None = 0,
        Journal = 1,
        Receipt = 2,
        Slip = 4,
        TwoReceiptJournal = 0x8003,
        TwoSlipJournal = 0x8005,
        TwoSlipReceipt = 0x8006
    }

    public enum PrintRotation
    {
        Normal = 1,
        Right90 = 0x101,
        Left90 = 0x102,
        Rotate180 = 0x103
    }

    public enum Rotation
    {
        Normal = 1,
        Right90 = 0x101,
        Left90 = 0x102,
        Rotate180 = 0x103
    }

    /// <summary>
    /// The rotation in force for the receipt station when a print call was collected
    /// (PrintOperationState.RecRotationMode); the same numbers as Rotation.
    /// </summary>
    public enum RotationType
    {
        Normal = 1,
        Right90 = 0x101,
        Left90 = 0x102,
        Rotate180 = 0x103
    }

    /// <summary>
    /// Hosts name the directions by the way the text runs, the service object by the rotation
    /// that gives it (bottom to top is text turned 90 degrees to the left).
    /// </summary>
    public enum PageModePrintDirection
    {
        LeftToRight = 1,
        BottomToTop = 2,
        RightToLeft = 3,
        TopToBottom = 4,
        Left90 = 2,
        Rotate180 = 3,
        Right90 = 4
    }

    public enum PageModePrintControl
    {
        PageMode = 1,
        PrintSave = 2,
        Normal = 3,
        Cancel = 4
    }

    public enum PageModeDescriptors
    {
        None = 0,
        Bitmap = 1,
        BarCode = 2,
        Rectangle = 4
    }

    public enum PrinterTransactionControl
    {
        Transaction = 11,
        Normal = 12
    }

    public enum BarCodeSymbology
    {
        Upca = 101,
        Upce = 102,
        EanJan8 = 103,
        EanJan13 = 104,
        TF = 105,
        Itf = 106,
        Codabar = 107,
        Code39 = 108,
        Code93 = 109,
        Code128 = 110,
        Upcas = 111,
        Upces = 112,
        Upcd1 = 113,
        Upcd2 = 114,
        Upcd3 = 115,
        Upcd4 = 116,
        Upcd5 = 117,
        Ean8S = 118,
        Ean13S = 119,
        Ean128 = 120,
        Ocra = 121,
        Ocrb = 122,
        Code128Parsed = 123,
        Gs1DataBar = 131,
        Rss14 = 131,
        Gs1DataBarExpanded = 132,
        RssExpanded = 132,
        Pdf417 = 201,
        MaxiCode = 202,
        Maxicode = 202,
        Other = 501
    }

    public enum BarCodeTextPosition
    {
        None = -11,
        Above = -12,
        Below = -13
    }

    public enum PrinterLogoLocation
    {
        Top = 1,
        Bottom = 2
    }

    public enum PrinterMarkFeeds
    {
        None = 0,
        ToTakeUp = 1,
        ToCutter = 2,
        ToCurrentTopOfForm = 4,
        ToNextTopOfForm = 8
    }

    public enum MapMode
    {
        Dots = 1,
        Twip = 2,
        Twips = 2,
        English = 3,
        Metric = 4
    }

    public enum PrinterColors
    {
        None = 0,
        Primary = 1,
        Custom1 = 2,
        Custom2 = 4,
        Custom3 = 8,
        Custom4 = 16,
        Custom5 = 32,
        Custom6 = 64,
        Cyan = 0x100,
        Magenta = 0x200,
        Yellow = 0x400,
        Full = unchecked((int)0x80000000)
    }

    public enum PrinterCartridgeNotify
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum PrinterCartridgeSensors
    {
        None = 0,
        Removed = 1,
        Empty = 2,
        HeadCleaning = 4,
        NearEnd = 8
    }

    public enum PrinterCartridgeStates
    {
        Ok = 0
    }

    public enum PrinterErrorLevel
    {
        None = 1,
        Recoverable = 2,
        Fatal = 3
    }

    public enum PrinterSide
    {
        Unknown = 0,
        Side1 = 1,
        Side2 = 2,
        Opposite = 3
    }

    public enum LineDirection
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2
    }

    public enum LineStyle
    {
        SingleSolid = 1,
        DoubleSolid = 2,
        Broken = 3,
        Chain = 4
    }
}
