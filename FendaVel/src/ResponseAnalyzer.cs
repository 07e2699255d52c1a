/*
 * Fixed text for a point-of-sale printer is kept here as string constants, grouped in classes
 * nested inside ResponseAnalyzer: an application title, exception texts, upper-case exception
 * codes, short display messages and numeric status codes. Nothing here holds state or runs logic.
 * The groups line up by member name, so ExceptionCode.Offline and CustomizedMessage.Offline share
 * a name while their values differ. Callers reach each value through the nested type name, as in
 * ResponseAnalyzer.ExceptionCode.Busy, with no instance needed.
 */
namespace FendaVel
{
    public class ResponseAnalyzer
    {

        /// <summary>
        /// The constructor does nothing because the class has no fields, and the nested constant
        /// groups can be reached through the type name whether or not an instance exists.
        /// </summary>
        public ResponseAnalyzer() { }

        /// <summary>
        /// Marked abstract so this constant holder cannot be created with new; AppTitle is read as
        /// Contants.AppTitle, using the spelling as declared.
        /// </summary>
        public abstract class Contants
        {
            public const string AppTitle = "Northwind OPOS";
        }
        /// <summary>
        /// Longer explanatory texts; NotInPageMode, SetPageModeStation, SetPageModePrintArea,
        /// InvalidProperty, InvalidParameter and Release each have a shorter counterpart of the
        /// same name in CustomizedMessage.
        /// </summary>
        public abstract class ExceptionMessage
        {
            public const string NotInPageMode = "The station specified by the PageModeStation property is not currently in page mode.";
            public const string SetPageModeStation = "The PageModeStation property must be set to a valid printer station before this method can be called.";
            public const string SetPageModePrintArea = "PageModePrintArea must be set to a valid value before this action can be performed.";
            public const string InvalidProperty = "An invalid property value was specified.";
            public const string InvalidParameter = "An invalid parameter value was specified.";
            public const string Release = "An attempt was made to perform an illegal or unsupported operation with the device, or an invalid parameter value was used.";
        }

        /// <summary>
        /// Codes are upper-case strings, so any comparison against them goes by exact text and
        /// case; for example, a code of "Offline" would not equal Offline here.
        /// </summary>
        public abstract class ExceptionCode
        {
            public const string NotClaimed = "NOTCLAIMED";
            public const string Disabled = "DISABLED";
            public const string Illegal = "ILLEGAL";
            public const string Claimed = "CLAIMED";
            public const string Closed = "CLOSED";
            public const string NoService = "NOSERVICE";
            public const string NoHardware = "NOHARDWARE";
            public const string Offline = "OFFLINE";
            public const string Exists = "EXISTS";
            public const string NoExist = "NOEXIST";
            public const string Failure = "FAILURE";
            public const string Timeout = "TIMEOUT";
            public const string Busy = "BUSY";
            public const string Success = "SUCCESS";

            /// <summary>
            /// Each extended code begins with the EXTENEDERROR prefix exactly as spelled, followed
            /// by REC or JRN and the condition, so any matching must use this spelling.
            /// </summary>
            public const string CoverOpen = "EXTENEDERRORCOVEROPEN";
            public const string RecEmpty = "EXTENEDERRORRECEMPTY";
            public const string RecCartridgeEmpty = "EXTENEDERRORRECCARTRIDGEEMPTY";
            public const string RecCartridgeRemoved = "EXTENEDERRORRECCARTRIDGEREMOVED";
            public const string RecHeadCleaning = "EXTENEDERRORRECHEADCLEANING";
            public const string JrnEmpty = "EXTENEDERRORJRNEMPTY";
            public const string JrnCartridgeEmpty = "EXTENEDERRORJRNCARTRIDGEEMPTY";
            public const string JrnCartridgeRemoved = "EXTENEDERRORJRNCARTRIDGEREMOVED";
            public const string JrnHeadCleaning = "EXTENEDERRORJRNHEADCLEANING";

            /// <summary>
            /// BadFormat and TooBig carry the same prefix but no REC or JRN part.
            /// </summary>
            public const string BadFormat = "EXTENEDERRORBADFORMAT";
            public const string TooBig = "EXTENEDERRORTOOBIG";
        }
        /// <summary>
        /// Short texts meant for display; most names match an ExceptionCode member, while extras
        /// such as Online, CoverClosed, PaperReady and PrnNotOpened have no code of the same name.
        /// </summary>
        public abstract class CustomizedMessage
        {
            public const string PrnNotOpened = "OPOS Printer not opened";
            /// <summary>
            /// The embedded \n breaks make this one message show as a heading plus three numbered
            /// lines.
            /// </summary>
            public const string InvalidXMLConfig = "Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)";
            public const string NotClaimed = "Printer not claimed";
            public const string Disabled = "Printer not enabled";
            public const string Illegal = "Invalid pararmeter";
            public const string Claimed = "Printer already claimed";
            public const string Closed = "Printer closed";
            public const string NoService = "Check Configuration";
            public const string NoHardware = "Printer not connected";
            public const string Offline = "Printer offline";
            public const string Online = "Printer online";
            public const string Exists = "Specified value already exists";
            public const string NoExist = "Specified value/file doesn't exist";
            public const string Failure = "Printer can't perform requested operation";
            public const string Timeout = "Service object timed out";
            public const string Busy = "Printer Busy";
            public const string Success = "Success";
            public const string NotInPageMode = "Set page mode";
            public const string SetPageModeStation = "Set page mode Station";
            public const string SetPageModePrintArea = "Set page mode print area";
            public const string Release = "Illegal Operation";
            /// <summary>
            /// CoverOpen, RecEmpty, RecPaperNearEnd and PaperLow begin with a space that is part of
            /// the value, so exact comparisons or concatenation must account for it.
            /// </summary>
            public const string CoverOpen = " Printer Cover open";
            public const string CoverClosed = "Printer Cover Closed";
            public const string RecEmpty = " Out of Paper";
            public const string RecPaperNearEnd = " Paper Near End Warning";
            public const string RecCartridgeEmpty = "Cartridge empty";
            public const string RecCartridgeRemoved = "No Cartridge";
            public const string RecHeadCleaning = "Head cleaning in progress";
            /// <summary>
            /// Journal texts repeat the receipt texts word for word, apart from RecEmpty's leading
            /// space, so a shown message alone does not tell which station raised it.
            /// </summary>
            public const string JrnEmpty = "Out of Paper";
            public const string JrnCartridgeEmpty = "Cartridge empty";
            public const string JrnCartridgeRemoved = "No Cartridge";
            public const string JrnHeadCleaning = "Head cleaning in progress";
            public const string BadFormat = "Bad Format";
            public const string TooBig = "Data too large";
            public const string PaperReady = "Paper Ready";
            public const string PaperLow = " Low Paper Supply";
            public const string InvalidProperty = "Invalid property value";
            public const string InvalidParameter = "Invalid parameter value";
        }

        /// <summary>
        /// Status values are numeric codes kept as strings, so they compare by text: "024" or the
        /// integer 24 would not equal StatusOutofPaper without conversion.
        /// </summary>
        public abstract class StatusCode
        {
            public const string StatusCoverOpen = "11";
            public const string StatusCoverClosed = "12";
            public const string StatusOutofPaper = "24";
            public const string StatusPaperNearEnd = "25";
            public const string StatusPaperOk = "23";
            public const string StatusReceiptPaperOk = "26";
            public const string StatusPaperLow = "20";
            public const string StatusPrnOffline = "2003";
            public const string StatusPrnOnline = "2001";
        }
    }
}
