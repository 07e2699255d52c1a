/*
 * Gathers the application's fixed text and a few numeric bounds as compile-time constants, grouped
 * into nested abstract classes so each group is reached by type name, as in
 * Constants.Message.InvalidPortName, and none can be instantiated. Nothing here holds state or
 * runs code, so no setup or call order applies; each value is read directly where it is needed.
 * Message carries prompt, status and validation text, several pieces of which are bare fragments
 * that begin or end with a space so other text can be joined onto them. The other classes list the
 * option strings for serial settings, units, operation and tracking modes, the CPCL and ZPL
 * defaults, and shared button, title and port words.
 */
using System;

namespace DeviceManager
{
    /// <summary>
    /// Constants has no members of its own besides the nested classes, so an instance gives access
    /// to nothing; const members are reached only through the type name. Because every value is
    /// const, the compiler copies it into each assembly that reads it, so a changed value takes
    /// effect in another assembly only after that assembly is rebuilt.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Texts ending in a space are prefixes meant to have more text joined after them:
        /// UpdatePrompt, then "LPT1", then CommonVariable.QuestionMark gives "Are you sure you want
        /// to update LPT1 ?".
        /// </summary>
        public abstract class Message
        {
            public const string Title = "Zebra OPOS Printer 1.14";
            public const string AppTitle = "Zebra OPOS Device Manager";
            public const string SavePromptQuestion = "Are you sure you want to save OPOS Printer ?";
            public const string UpdatePrompt = "Are you sure you want to update ";
            public const string DeletePrompt = "Are you sure you want to delete ";
            public const string SavePrompt = "Are you sure you want to add ";
            public const string UpdateFontPrompt = "Are you sure you want to update Font TypeFace ";
            public const string DeleteFontPrompt = "Are you sure you want to delete Font TypeFace ";
            public const string SaveFontPrompt = "Are you sure you want to add Font TypeFace ";

            /// <summary>
            /// PosPrinter ends with a space, and UpdateStatus, DeleteStatus and AddStatus have a
            /// space on each side, so they can sit between other words without added separators;
            /// AddStatus has two trailing spaces.
            /// </summary>
            public const string PosPrinter = "Zebra OPOS Printer ";
            public const string UpdateStatus = " updated ";
            public const string DeleteStatus = " deleted ";
            /// <summary>
            /// Both messages name the same word held in CommonVariable.Printmanager, written in the
            /// same upper case.
            /// </summary>
            public const string DeleteVirtualPrinter = "PRINTMANAGER cannot be deleted";
            public const string UpdateVirtualPrinter = "PRINTMANAGER cannot be updated";
            public const string AddStatus = " added  ";
            public const string DnsStatus = "Please provide valid DNS Name";
            public const string PortTypeEntry = "Select Port Type";
            public const string PrinterModelEntry = "Select Printer Model";
            /// <summary>
            /// InvalidIP and InvalidIPAddress hold identical text, so either produces the same
            /// message.
            /// </summary>
            public const string InvalidIP = "Invalid IP Address";
            public const string PortNumberEntry = "Enter Port Number";
            public const string UnitsEntry = "Select Units";
            /// <summary>
            /// LabelLengthEntry is only "Enter " with a trailing space, so the label name has to be
            /// appended after it; InvalidLabelLength works the same way with "Invalid ".
            /// </summary>
            public const string LabelLengthEntry = "Enter ";
            public const string PageWidthEntry = "Enter Label Width";
            public const string DarknessEntry = "Enter Darkness";
            public const string PollingIntervalEntry = "Enter Polling Interval";
            public const string PrintSpeedEntry = "Select Print Speed.";
            public const string DotsPerMMEntry = "Select Dots Per MM";
            public const string OperationModeEntry = "Select Operation Mode";
            public const string LabelHomeLeftEntry = "Enter Label Home (Left)";
            /// <summary>
            /// These two texts state ordering rules between fields: the left offset must be below
            /// the width, and the top offset below the height or maximum print area.
            /// </summary>
            public const string InvalidlabelHomeLeftEntry = "Label Home (Left) should be less than Label Width";
            public const string InvalidlabelHomeTopEntry = "Label Home (Top) should be less than Label Height/Max Print Area";
            public const string LabelHomeTopEntry = "Enter Label Home (Top)";
            public const string MediaTypeEntry = "Select Media Type";
            public const string TrackingModeEntry = "Select Tracking Mode";
            public const string PortNameEntry = "Select Port Name";
            public const string OutputBufferSizeEntry = "Enter Output Buffer Size";
            /// <summary>
            /// The limit 4096 exists here only as text inside single quotes, so if the allowed size
            /// changes this string has to be edited to match.
            /// </summary>
            public const string OutputBufferSizeLimit = "Output Buffer Size should not exceed '4096'";
            public const string PrinterSelect = "Select Printer";
            public const string Printeralreadyadded = "Printer is already added";
            public const string UsbPrinterStatus = "No USB OPOS Printers connected";
            public const string PidStatus = "USB Interface for OPOS Printers without PID Values are not supported ";
            public const string InvalidOutputBufferSize = "Invalid Output Buffer Size";
            public const string LogicalnameEntry = "Enter Logical Device Name";
            public const string LogicalnameExists = "Logical device name already exists";
            public const string LogicalnameExcep = "Logical device name cannot be assigned the service object name";
            public const string PrinterSelectForUpdate = "Select the printer to be updated";
            public const string IpDnsEntry = "Enter IP Address or DNS Name";

            public const string Usbprintersearch = "Please search the USB Printer";
            public const string RalrevexPrintersStatus = "RALREVEXPrinters.xml is missing";
            public const string InvalidLabelLength = "Invalid ";
            /// <summary>
            /// Each of the four size fields has one limit message per unit named in UnitValues,
            /// with the same bounds every time: 32000 dots, 160 inches, 400 cm and 4000 mm.
            /// </summary>
            public const string LabelLengthDotsLimit = "Label Height/Max Print Area should not exceed maximum limit of 32000 dots";
            public const string LabelLengthInchesLimit = "Label Height/Max Print Area should not exceed maximum limit of 160 inches";
            public const string LabelLengthCmLimit = "Label Height/Max Print Area should not exceed maximum limit of 400 cm";
            public const string LabelLengthMmLimit = "Label Height/Max Print Area should not exceed maximum limit of 4000 mm";
            public const string InvalidPageWidth = "Invalid Label Width";
            public const string PageWidthDotsLimit = "Label Width should not exceed maximum limit of 32000 dots";
            public const string PageWidthInchesLimit = "Label Width should not exceed maximum limit of 160 inches";
            public const string PageWidthCmLimit = "Label Width should not exceed maximum limit of 400 cm";
            public const string PageWidthMmLimit = "Label Width should not exceed maximum limit of 4000 mm";
            public const string InvalidPortNumber = "Invalid Port Number";
            public const string InvalidPortName = "Invalid Port Name";
            public const string PrinterSelectForDelete = "Select the printer to be deleted";
            public const string InvalidIPAddress = "Invalid IP Address";
            public const string InvalidLogicalName = "Invalid Logical Device Name";
            public const string InvalidDarkness = "Invalid Darkness";
            /// <summary>
            /// InvalidPollingInterval ends with "between " and carries no numbers, so the range has
            /// to be appended after it.
            /// </summary>
            public const string InvalidPollingInterval = "Polling Interval range should be between ";
            public const string InvalidDNSName = "Invalid DNS Name";
            public const string ExitConfirmation = "Are you sure you want to exit Zebra OPOS Device Manager";
            public const string InvalidLabelHomeLeft = "Invalid Label Home (Left)";
            public const string LabelHomeLeftDotsLimit = "Label Home (Left) should not exceed maximum limit of 32000 dots";
            public const string LabelHomeLeftInchesLimit = "Label Home (Left) should not exceed maximum limit of 160 inches";
            public const string LabelHomeLeftCmLimit = "Label Home (Left) should not exceed maximum limit of 400 cm";
            public const string LabelHomeLeftMmLimit = "Label Home (Left) should not exceed maximum limit of 4000 mm";
            public const string InvalidLabelHomeTop = "Invalid Label Home (Top)";
            public const string LabelHomeTopDotsLimit = "Label Home (Top) should not exceed maximum limit of 32000 dots";
            public const string LabelHomeTopInchesLimit = "Label Home (Top) should not exceed maximum limit of 160 inches";
            public const string LabelHomeTopCmLimit = "Label Home (Top) should not exceed maximum limit of 400 cm";
            public const string LabelHomeTopMmLimit = "Label Home (Top) should not exceed maximum limit of 4000 mm";
            public const string BitsPerSecEntry = "Select Bits Per Second";
            public const string DataBitsEntry = "Select Data Bits";
            public const string StopBitsEntry = "Select Stop Bits";
            public const string ParityBitsEntry = "Select Parity Bits";
            public const string FlowCtrlEntry = "Select Flow Control";
            public const string PrinterSearch = "Search Printer";
            public const string ApplicationTerminate = "Error in loading Device Manager application.";
            public const string ConfigurationLoad = "Error in loading xml file";
            public const string WaitMsg = "Please Wait...";
            public const string PrinterNotFound = "Zebra OPOS Printer not found";
            /// <summary>
            /// IndexExists, CharacterSetNumberExists and FontFace are separate duplicate-value
            /// messages; pick the one matching the field being checked.
            /// </summary>
            public const string IndexExists = "Index already exists";
            public const string CharacterSetNumberExists = "Character Set Number already exists";
            public const string AtleastOnecharacterSet = "Select atleast one Character Set";
            public const string FontFace = "Font TypeFace Index already exists";
            public const string FontIndexEntry = "Enter Font TypeFace Index";
            public const string FontNameEntry = "Enter Font Name";
            public const string FontSizeEntry = "Enter Font Size";
            public const string FontHeightEntry = "Enter Font Height";
            public const string FontWidthEntry = "Enter Font Width";
            public const string LineHeightEntry = "Enter Line Height";
            public const string InterGapEntry = "Enter Inter Character Gap";
            public const string CharWidthEntry = "Enter Total Character Width";
            public const string InvalidCutMargin = "Invalid Cut Margin";
            public const string InvalidCutAmount = "Invalid Cut Amount";
            public const string InvalidPresenterLoop = "Invalid Presenter Loop Length";
            public const string InvalidAddPresenterLen = "Invalid Additional Presenter Length";
            public const string InvalidWallComp = "Invalid Kisok Wall Compensation";
            public const string InvalidRetractTimeout = "Invalid Retract Timeout";
            public const string EnterCutMargin = "Enter Cut Margin";
            public const string EnterUncutAmount = "Enter Uncut Amount";
            public const string EnterRetractTimeout = "Enter Retract Timeout";
            public const string EnterPresenterLoop = "Enter Presenter Loop Length";
            public const string EnterPresentLength = "Enter  Present Length";
            public const string EnterWallCompensation = "Enter Kiosk Wall Compensation";
            /// <summary>
            /// The bracketed text gives ranges in words only: "[0,10-60]" reads as zero or any
            /// value from 10 to 60, and "[0,3-1023]" as zero or 3 to 1023. No check is defined in
            /// this class.
            /// </summary>
            public const string EnterValidCutMargin = "Enter Valid Cut Margin[2-9]";
            public const string EnterValidUnCutAmount = "Enter Valid UnCut Amount[0,10-60]";
            /// <summary>
            /// EnterValidUncutAmount differs from EnterValidUnCutAmount only by the case of one
            /// letter; C# identifiers are case-sensitive, so both exist, and this one carries no
            /// range.
            /// </summary>
            public const string EnterValidUncutAmount = "Enter Valid Uncut Amount";
            public const string EnterValidRetractTimeout = "Enter Valid Retract Timeout[0-300]";
            public const string EnterValidPresenterLoop = "Enter Valid Presenter Loop Length[0,3-1023]";
            public const string EnterValidPresentLength = "Enter Valid Present Length[0-255]";
            public const string EnterValidWallCompensation = "Enter Valid Kiosk Wall Compensation[0-255]";
        }

        /// <summary>
        /// Holds two sets of five: the digit strings "0" to "4" and the names None, Odd, Even, Mark
        /// and Space. Nothing in this class pairs a digit with a name.
        /// </summary>
        public abstract class ParityValues
        {
            public const string Zero = "0";
            public const string One = "1";
            public const string Two = "2";
            public const string Three = "3";
            public const string Four = "4";
            public const string None = "None";
            public const string Odd = "Odd";
            public const string Even = "Even";
            public const string Mark = "Mark";
            public const string Space = "Space";
        }

        /// <summary>
        /// Xon holds "Xon / Xoff" with a space on each side of the slash, and exact-text
        /// comparisons must match that spacing; the digit strings "0" to "2" stand beside the three
        /// names.
        /// </summary>
        public abstract class FlowCtrlValues
        {
            public const string None = "None";
            public const string Xon = "Xon / Xoff";
            public const string Hardware = "Hardware";
            public const string Zero = "0";
            public const string One = "1";
            public const string Two = "2";
        }

        /// <summary>
        /// Update is lowercase "update", unlike CommonVariable.Update, so the two are not equal
        /// under ordinal, case-sensitive comparison.
        /// </summary>
        public abstract class Action
        {
            public const string Insert = "Insert";
            public const string Update = "update";
        }

        /// <summary>
        /// Cm and Mm capitalise only the first letter, which matters wherever these strings are
        /// compared case-sensitively.
        /// </summary>
        public abstract class UnitValues
        {
            public const string Cm = "Cm";
            public const string Dots = "Dots";
            public const string Inches = "Inches";
            public const string Mm = "Mm";
        }

        public abstract class CpclDefaultValues
        {
            //Darkness values
            public const Decimal DarknessMin = 0;

            /// <summary>
            /// Decimal is System.Decimal, the same type as the C# keyword decimal, and the using
            /// System directive makes it available under that name; DarknessMin and DarknessMax
            /// bound darkness from 0 up to 3.
            /// </summary>
            public const Decimal DarknessMax = 3;

            //Print speed values

            public const string SpeedZero = "0";
            /// <summary>
            /// In this class each speed constant's value matches its name, so SpeedThree is "3";
            /// the ZPL speed constants do not follow that pattern.
            /// </summary>
            public const string SpeedOne = "1";
            public const string SpeedTwo = "2";
            public const string SpeedThree = "3";
            public const string SpeedFour = "4";
            public const string SpeedFive = "5";

            //Media type values

            public const string MediaTypeCPCL = "Direct";
            /// <summary>
            /// MediaTypeCPCLAppended is MediaTypeCPCL followed by " Thermal", so a prefix check on
            /// "Direct" matches both values.
            /// </summary>
            public const string MediaTypeCPCLAppended = "Direct Thermal";

            //Tear off status notifier
            public const string NotifyTearOffYes = "Yes";
            /// <summary>
            /// Tear-off and cutter settings use Yes and No, while the audit log uses On and Off; a
            /// value must be compared against the pair belonging to its own setting.
            /// </summary>
            public const string NotifyTearOffNo = "No";

            //Cutter equip
            public const string IsCutterEquippedYes = "Yes";
            public const string IsCutterEquippedNo = "No";

            //Audit log settings
            public const string EnableAuditLogOn = "On";
            /// <summary>
            /// These strings equal the ZPL EnableAuditLog and IsCutterEquipped values, so values
            /// from either class compare equal.
            /// </summary>
            public const string EnableAuditLogOff = "Off";
        }

        /// <summary>
        /// Orientation, mirror image and audit log all use the same "On" and "Off" text, so a bare
        /// "On" does not show which setting it came from.
        /// </summary>
        public abstract class ZplDefaultValues
        {
            //Side ways printing state values
            public const string OrientationOn = "On";
            public const string OrientationOff = "Off";

            //Mirror printing state values
            public const string MirorImageOn = "On";
            /// <summary>
            /// The MirorImage names are spelled this way, and code refers to them by exactly these
            /// identifiers.
            /// </summary>
            public const string MirorImageOff = "Off";

            //Cutter equip
            public const string IsCutterEquippedYes = "Yes";
            public const string IsCutterEquippedNo = "No";

            //Audit log settings
            public const string EnableAuditLogOn = "On";
            public const string EnableAuditLogOff = "Off";

            //Print speed values
            public const string SpeedZero = "2";
            /// <summary>
            /// The names give a position, not a value: SpeedZero is "2" and SpeedOne is "3" up to
            /// SpeedFour "6", then SpeedFive is "8", so "7" is not among them.
            /// </summary>
            public const string SpeedOne = "3";
            public const string SpeedTwo = "4";
            public const string SpeedThree = "5";
            public const string SpeedFour = "6";
            public const string SpeedFive = "8";

            //Dots PerMM values
            public const string DotspermmEntryForSixDots = "6";
            /// <summary>
            /// The two dots-per-millimetre options are the strings "6" and "12"; only
            /// NotifyTearOffNo is defined for tear-off in this class.
            /// </summary>
            public const string DotspermmEntryForTwelveDots = "12";

            //Tear off status notifier
            public const string NotifyTearOffNo = "No";
        }

        /// <summary>
        /// Two of the five modes contain a space, "Tear Off" and "Peel Off", and must be matched
        /// with that exact spacing and case.
        /// </summary>
        public abstract class OperationMode
        {
            public const string Cutter = "Cutter";
            public const string TearOff = "Tear Off";
            public const string Rewind = "Rewind";
            public const string PeelOff = "Peel Off";
            public const string Applicator = "Applicator";
        }

        /// <summary>
        /// NonContinuousMarkSensing begins with the full text of NonContinuous, so a prefix or
        /// contains check for "Non Continuous" matches both; exact equality tells them apart.
        /// </summary>
        public abstract class Trackingmode
        {
            public const string Continuous = "Continuous";
            public const string Variable = "Variable Continuous";
            public const string NonContinuous = "Non Continuous";
            public const string NonContinuousMarkSensing = "Non Continuous Mark Sensing";
        }

        public abstract class CommonVariable
        {
            public const string Apply = "Apply";
            public const string AddInfo = "Add Zebra OPOS Printer Information";
            public const string AddConfigInfo = "Add Configuration Settings Information";
            public const string Savechanges = "Save changes";
            public const string ModifyInfo = "Modify Zebra OPOS Printer Information";
            public const string ModifyConfigInfo = "Modify Configuration Settings Information";
            public const string Add = "Add";
            public const string Modify = "Modify";
            public const string Help = "Help";
            public const string About = "About";
            public const string Delete = "Delete";
            public const string Update = "Update";
            /// <summary>
            /// Cpcl and CpclName differ only in case, as do Zpl and ZplName, and Cpclso and Zplso
            /// are those upper-case names followed by "SO".
            /// </summary>
            public const string Cpclso = "CPCLSO";
            public const string Cpcl = "CPCL";
            public const string CpclName = "cpcl";
            public const string Zpl = "ZPL";
            public const string Zplso = "ZPLSO";
            public const string ZplName = "zpl";
            /// <summary>
            /// Lpt1 and Com1 are the prefixes Lpt and Com followed by "1", so a prefix check on Lpt
            /// or Com also matches them.
            /// </summary>
            public const string Lpt1 = "LPT1";
            public const string Lpt = "LPT";
            public const string Com1 = "COM1";
            public const string Com = "COM";
            public const string Printmanager = "PRINTMANAGER";
            /// <summary>
            /// Fendavelprinter holds the same words as Message.PosPrinter without its trailing
            /// space, so the two are not equal as strings.
            /// </summary>
            public const string Fendavelprinter = "Zebra OPOS Printer";
            /// <summary>
            /// QuestionMark begins with a space so it can follow a name directly, turning "delete
            /// COM1" into "delete COM1 ?".
            /// </summary>
            public const string QuestionMark = " ?";
            /// <summary>
            /// UpdateFont holds the same text as Update above it, while SaveFont is "Save" rather
            /// than the Add text used for printers.
            /// </summary>
            public const string SaveFont = "Save";
            public const string UpdateFont = "Update";
        }
    }
}
