/*
 * Declares the controls and state of a Windows Forms window for configuring printer devices, and
 * builds that window. Most settings are held as text fields that start empty, next to string
 * constants that name each setting's key. The constructor creates the character-set box, runs
 * InitializeComponent and switches the thread culture to en-US. It then creates the
 * device-configuration, printer-list and registry helpers, reads the ProgID from the application
 * configuration and appends the file version to the window caption. Any failure in that last stage
 * shows a message and ends the application. Dispose releases the component container before the
 * base form cleans up.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.Net.Sockets;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using System.Configuration;
using System.Security.Cryptography;
using System.IO;
using MyCheckedComboBox;

namespace DeviceManager
{
    public partial class DeviceManager : System.Windows.Forms.Form
    {
        #region Form UI Components Declaration

        /// <summary>
        /// The only control this file creates itself is chkCmbCharacterSet; every other control
        /// field below is left null here and gets its instance when the form is built.
        /// </summary>
        private ToolBar tbPOSPrinter;
        private ToolBarButton tbtnAdd;
        private ToolBarButton tbtnDelete;
        private TreeView tvListDevice;
        private ImageList imgList;
        private ContextMenu cntDropDownMenu;
        private ImageList imgListDalleNia;
        private MenuItem mnuDelete;
        private TabControl tabctrlMain;
        private TabPage tabpageGeneral;
        private GroupBox grpPOSDevice;
        private TextBox txtLogicalName;
        private Label lblPrinterModel;
        private Label lblLogicalDeviceName;
        private TabPage tabpageCommInterface;
        private GroupBox grpSerial;
        private TextBox txtPortName;
        private ComboBox cmbParallelPortName;
        private TextBox txtParOutBufSize;
        private GroupBox grpIP;
        private TextBox txtPortNumber;
        private TextBox txtDNSName;
        private GroupBox grpUSBConfiguaration;
        private Button btnUSBSearch;
        private ListBox lstSelectedPrinter;
        private TabPage tabpageConfigSettings;
        private TextBox txtPageWidth;
        private TextBox txtLabelLength;
        private Button btnApply;
        private Button btnIPSearch;
        /// <summary>
        /// IContainer
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblDarkness;
        private Label lblOperationMode;
        private Label lblPrintSpeed;
        private CheckBox chkMirrorImage;
        private ComboBox cmbDeviceName;
        private ComboBox cmbIPAddress;
        private Label lblPortNo;
        private Label lblDNSName;
        private Label lblpAddress;
        private ComboBox cmbPortType;
        private Label lblMediaType;
        private ComboBox cmbMediaType;
        private ComboBox cmbOperationMode;
        private ComboBox cmbUnits;
        private Label lblLength;
        private Label lblPageWidth;
        private ComboBox cmbPortName;
        private ComboBox cmbParity;
        private Label lblParity;
        private ComboBox cmbFlowCtrl;
        private ComboBox cmbStopBits;
        private ComboBox cmbBitsPerSec;
        private Label lblFlowCtrl;
        private Label lblStopBits;
        private Label lblDataBits;
        private Label lblBitsPerSec;
        private Label lblPortName;
        private ComboBox cmbDataBits;
        private GroupBox grpConfigSettings;
        private Label lblOutputBufferSize;
        private Label lblParallelPortName;
        private Label lblAvailablePrinters;
        private Label lblPortType;
        private TextBox txtLabelHomeLeft;
        private TextBox txtLabelHomeTop;
        private Label lblTrackingMode;
        private ToolBarButton tbtnHelp;
        /// <summary>
        /// Despite its prefix this is a NumericUpDown, so its value is a decimal held between the
        /// control's Minimum and Maximum rather than free text.
        /// </summary>
        private NumericUpDown txtDarkness;
        private ComboBox cmbPrintSpeed;
        private Label lblUnits;
        private Label lblLabellengthUnit;
        private Label lblLabelHomeTopUnit;
        private Label lblPageWidthUnit;
        /// <summary>
        /// An ErrorProvider shows an error icon beside a control once an error text is set for that
        /// control, and hides it again when the text is cleared to empty.
        /// </summary>
        private ErrorProvider dmErrorProvider;
        private Label lblLabelHomeLeftUnit;
        private Button btnCancel;
        private Button btnPreviousConfiguration;
        private Button btnNextCommunication;
        private Button btnPreviousCommunication;
        private Button btnNextGeneral;
        private MenuItem mnuAdd;
        private Label lblErrorMsg1;
        private Label lblErrorMsg;
        private Label lblIPSearch;
        private CheckBox chkIsCutterEquipped;
        private GroupBox grpForZPLValues;
        private Label lblConfigSettings;
        private Label lblCommInterface;
        /// <summary>
        /// Integer counters that start at zero, unlike the bool flags declared further down.
        /// </summary>
        private int loadOccurred = 0;
        private int modifyOccurred = 0;
        private int additionOccurred = 0;
        private ComboBox cmbMode;
        private CheckBox chkNotify;
        private Label lblPollingInterval;
        /// <summary>
        /// Also a NumericUpDown, so the polling interval entered here is bounded by the control's
        /// own Minimum and Maximum.
        /// </summary>
        private NumericUpDown txtPollingInterval;
        private Label lblPollingIntervalUnit;
        private CheckBox chkEnableAuditLog;
        #endregion


        #region Global Variables Declaration



        /// <summary>
        /// Flag for device manager running or not
        /// </summary>
        public static bool dmFlag = false;

        /// <summary>
        /// Flag for checking whether flag is pressed or not
        /// </summary>
        private bool flagPressed = false;

        /// <summary>
        /// Flag for checking add confirmation
        /// </summary>
        private bool addConfirmed = false;
        /// <summary>
        /// flag to check update confirmation
        /// </summary>
        private bool updateConfirmed;
        /// <summary>
        /// Flag for checking event trigger for flag
        /// </summary>
        private bool flagPressedEvent = false;
        /// <summary>
        /// Flag for USB searching
        /// </summary>
        private bool usbSearching = false;
        /// <summary>
        /// Flag for logical Name change
        /// </summary>
        private bool logicalNameChange;
        /// <summary>
        /// Flag for focusing on General Tab
        /// </summary>
        private bool general;
        /// <summary>
        /// Flag for focusing on config tab
        /// </summary>
        private bool config;
        /// <summary>
        /// Flag for communciation tab
        /// </summary>
        private bool communication;
        /// <summary>
        /// Array containing printer type names
        /// </summary>
        private string[] printerTypeNames;
        /// <summary>
        /// Object for device configuration
        /// </summary>
        private RALREVEXDeviceconfig objRALREVEXConfig;
        /// <summary>
        /// Object for registry access
        /// </summary>
        private RegistryAccess objRegistryAccess;
        /// <summary>
        /// Flag For USB selection 
        /// </summary>
        private bool usbFlag = false;
        /// <summary>
        /// Tree View node
        /// </summary>
        private TreeNode treeNode;
        /// <summary>
        /// Tree View node for Printer
        /// </summary>
        private TreeNode[] treeNodePrinter;
        /// <summary>
        /// Node for previously selected node
        /// </summary>
        private TreeNode previousSelectedNode;
        /// <summary>
        /// Selected  Node 
        /// </summary>
        private string selectednode = string.Empty;
        /// <summary>
        /// General value list
        /// </summary>
        private string orientation = string.Empty;
        /// <summary>
        /// Text forms of the general settings. Like the other string fields in this class they
        /// start as string.Empty rather than null, so comparisons and string methods can be called
        /// on them before any value has been loaded.
        /// </summary>
        private string mirrorImage = string.Empty;
        /// <summary>
        /// is cutter equipped 
        /// </summary>
        private string isCutterEquipped = string.Empty;
        private string notifyTearOff = string.Empty;
        private string enableAuditLog = string.Empty;
        private string labelLengthEntry = string.Empty;
        private string pageWidthEntry = string.Empty;
        private string labelHomeLeftEntry = string.Empty;
        private string labelHomeTopEntry = string.Empty;
        private string previousLogicalName = string.Empty;
        /// <summary>
        /// Program Id 
        /// </summary>
        private string programID = string.Empty;
        private string currentNode = string.Empty;
        private string operation = string.Empty;
        /// <summary>
        /// Set in the constructor to the FileVersion of the running assembly, the same text that is
        /// appended to the window caption.
        /// </summary>
        private string version = string.Empty;
        /// <summary>
        /// Version of the application
        /// </summary>
        private string AssemblyVersion = "1.14.1";
        /// <summary>
        /// Temp storage
        /// </summary>
        private string lastUnits = string.Empty;
        /// <summary>
        /// Rewind Menu Item
        /// </summary>
        private string operationRewind = "Rewind";
        /// <summary>
        /// Kiosk Menu Item
        /// </summary>
        private string operationKiosk = "Kiosk";
        /// <summary>
        /// Character set Enity
        /// </summary>
        private string[] charSet = new string[] { "100", "101", "102", "103", "104", "105", "106", "107", "108", "109", "110", "113", "128", "129", "130", "1252" };

        /// <summary>
        /// browse for a new printer in disc on ADD selection
        /// </summary>
        private ArrayList discPrn = new ArrayList();

        /// <summary>
        /// Configuration Entities
        /// HardwaredeviceDescriptor
        /// </summary>
        private string portType = string.Empty;
        /// <summary>
        /// Communication settings kept as text until they are stored; each starts as an empty
        /// string.
        /// </summary>
        private string portName = string.Empty;
        private string modelName = string.Empty;
        private string dnsName = string.Empty;
        private string parPortName = string.Empty;
        private string parOutBufSize = string.Empty;
        private string addedName = string.Empty;
        private string modifiedName = string.Empty;
        /// <summary>
        /// Serial Port Parameters
        /// </summary>
        private string bitsPerSec = string.Empty;
        private string dataBits = string.Empty;
        private string stopBit = string.Empty;
        private string parity = string.Empty;
        private string flowControl = string.Empty;
        private string IPAddress = string.Empty;
        private string portNumber = string.Empty;
        /// <summary>
        /// Service Object Name
        /// </summary>
        private string serviceObjectName = string.Empty;
        private string deviceName = string.Empty;
        private string deviceNameModifiable = string.Empty;
        private string modelNameModifiable = string.Empty;
        /// <summary>
        /// Printer XML Path
        /// </summary>
        private string printerXmlPath = string.Empty;
        /// <summary>
        /// Variables for Search USB printers
        /// </summary>
        private string hardwarePath = string.Empty;
        private string hardwareID = string.Empty;
        /// <summary>
        /// Target file name
        /// </summary>
        private string targetFileName = string.Empty;
        /// <summary>
        /// RALREVEX Printer Name for Hardware path and IIN
        /// </summary>
        private string printerModelsXmlPath = string.Empty;
        /// <summary>
        /// deafult values
        /// </summary>
        private string defaultsXmlPath = string.Empty;
        /// <summary>
        /// Configuration values are kept as strings, so any range check or unit conversion on them
        /// has to parse the text first; with the en-US culture set in the constructor, a period is
        /// the decimal separator.
        /// </summary>
        private string units = string.Empty;
        private string pageWidth = string.Empty;
        private string labelLength = string.Empty;
        private string darkness = string.Empty;
        private string pollingInterval = string.Empty;
        private string printspeed = string.Empty;
        private string printspeedMax = string.Empty;
        private string printspeedMin = string.Empty;
        private string lHomeLeft = string.Empty;
        private string lHomeTop = string.Empty;
        private string dotsPerMM = string.Empty;
        private string slewspeed = string.Empty;
        private string backfeedspeed = string.Empty;
        private string mediaType = string.Empty;
        private string trackingMode = string.Empty;
        private string OperationMode = string.Empty;
        private string dpiValue = string.Empty;
        private string RecLinesToPaperCut = string.Empty;
        private string defaultFontSizeValue = string.Empty;
        private string defaultFontValue = string.Empty;
        /// <summary>
        /// use only when modifying the available printers 
        /// & not to show in Add new printer window
        /// </summary>
        private string fontNameModifiable = string.Empty;
        private string fontIndexModifiable = string.Empty;
        private int unitChangeCount = 0;
        /// <summary>
        /// Created in the constructor right after objRALREVEXConfig, so it stays null if that
        /// earlier constructor throws.
        /// </summary>
        private ReadRALREVEXPrinters objReadPrinterNames;

        #region 
        //Added to develop KIOSK functionality 
        private ToolBarButton tbtnFont;
        private System.Windows.Forms.ContextMenu cMnuFont;
        private System.Windows.Forms.MenuItem mnuFontAdd;
        private System.Windows.Forms.MenuItem mnuFontDelete;
        private System.Windows.Forms.TreeView tvwFontInfo;
        /// <summary>
        /// Neither this XmlDocument nor the XmlElement below is created in this file, so both are
        /// null until something assigns them.
        /// </summary>
        private System.Xml.XmlDocument xmlFontDoc;
        private System.Xml.XmlElement xmlElement;
        /// <summary>
        /// Font counts for the two printer languages, both starting at zero.
        /// </summary>
        private int zplFontCount = 0;
        private int cpclFontCount = 0;
        //Font info for printers
        private GroupBox grpFontInfo;
        private ComboBox cmbPrinterModel;
        private Button btnReset;
        private Button btnSave;
        private Label lblUnit;
        private Label lblFontName;
        private Label lblFontFace;
        private TextBox txtCharWidth;
        private TextBox txtInterGap;
        private TextBox txtLineHeight;
        private TextBox txtFontWidth;
        private TextBox txtFontHeight;
        private TextBox txtFontSize;
        private TextBox txtFontName;
        private TextBox txtFontIndex;
        
        private GroupBox grpKiosk;
        private GroupBox grpNewPage;
        private GroupBox grpCurrentPage;

        private System.Windows.Forms.GroupBox grpKioskValues;
        private System.Windows.Forms.TextBox txtRetractTimeout;
        private System.Windows.Forms.Label lblRetractTimeout;
        private System.Windows.Forms.Label lblSec;
        /// <summary>
        /// Radio buttons that share a parent container act as one group in Windows Forms, so only
        /// one button in each container can be checked at a time.
        /// </summary>
        private System.Windows.Forms.RadioButton radEjectNewPage;
        private System.Windows.Forms.RadioButton radRetractNewPage;
        private System.Windows.Forms.RadioButton radDoNothing;
        private System.Windows.Forms.RadioButton radRetractTimeout;
        private System.Windows.Forms.RadioButton radClearPresenter;
        private System.Windows.Forms.RadioButton radEjectCurrentPage;
        private System.Windows.Forms.Label lblUncutAmount;
        private System.Windows.Forms.TextBox txtUncutAmount;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblCutMargin;
        private System.Windows.Forms.TextBox txtCutMargin;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Label lblPresenterLength;
        private System.Windows.Forms.TextBox txtPresenterLoopLength;
        private System.Windows.Forms.Label lblUnit4;
        private System.Windows.Forms.Label lblAdditionalPresenterLength;
        private System.Windows.Forms.TextBox txtPresentLength;
        private System.Windows.Forms.Label lblUnit5;
        private System.Windows.Forms.Label lblWallCompensation;
        private System.Windows.Forms.TextBox txtWallCompensation;
        private System.Windows.Forms.Label lblUnit1;
        private Button btnNextConfig;
        private Label lblDirection;
        private ComboBox cmbRightToLeft;
        private Button btnPrevModel;
        private Label lblHomeLeft;

        /// <summary>
        /// Compile-time key names for stored settings. The exact spelling and case of each value is
        /// the key text; the case style varies between keys, for example "PortType" against
        /// "pagewidth", so changing a value changes which stored entry it names.
        /// </summary>
        private const string constPortType = "PortType";
        private const string constUSBListBox = "ItemList";
        private const string constPortName = "PortName";
        private const string constBaudRate = "BaudRate";
        private const string constStopBits = "StopBits";
        private const string constDataBits = "DataBits";
        private const string constParity = "Parity";
        private const string constFlowControl = "FlowControl";
        private const string constModelName = "ModelName";
        private const string constParOutBufSize = "OutBufferSize";
        private const string constPageWidth = "pagewidth";
        private const string constDPI = "DPI";
        private const string constRecLinesToPaperCut = "RecLinesToPaperCut";
        private const string constDefaulFontSize = "defaultfontsize";
        private const string constDefaulFont = "defaultfont";
        private const string constLabelLength = "labellength";
        private const string constMaxLabelLength = "maxlabellength";
        private const string constUnits = "units";
        private const string constDarkness = "darkness";
        private const string constPrintSpeed = "printspeed";
        private const string constPrintSpeedMax = "printspeedMax";
        private const string constPrintSpeedMin = "printspeedMin";
        private const string constOrientation = "orientation";
        private const string constMirrorImage = "mirrorimage";
        private const string constIsCutterEquipped = "isCutterEquipped";
        private const string constNotifyEnabled = "NotifyTearOff";
        private const string constLabelHomeLeft = "lHomeLeft";
        private const string constLabelHomeTop = "lHomeTop";
        private const string constMediaType = "mediatype";
        private const string constTrackingMode = "trackingmode";
        private const string constOperationMode = "operationmode";
        private const string constInterface = "interface";
        private const string constTimeOut = "TimeOut";
        private const string constYes = "yes";
        private const string constNo = "no";
        private const string constPortNumber = "portNumber";
        /// <summary>
        /// A timeout value kept as text, like the other setting values in this class, rather than
        /// as a number.
        /// </summary>
        private const string constTimeOutValue = "240";
        /// <summary>
        /// Port type names compared as plain text; "IP/WiFi" includes the slash, so a comparison
        /// must use this exact string.
        /// </summary>
        private const string constSerialPort = "Serial";
        private const string constIPPort = "IP/WiFi";
        private const string constBluetooth = "Bluetooth";
        private const string constParallel = "Parallel";
        private const string constUSB = "USB";
        /// <summary>
        /// Printer language names, kept as text like the port type names above.
        /// </summary>
        private const string constZPLPrinter = "ZPL";
        private const string constCPCLPrinter = "CPCL";
        private const string constDNSName = "DNSName";
        /// <summary>
        /// Integer codes for the two IP search modes, 1 and 2, so a search method can receive the
        /// mode as a plain int.
        /// </summary>
        private const int multiCastSearch = 1;
        private const int broadCastSearch = 2;
        private const string constPollingInterval = "pollingInterval";
        private const string constEnableAuditLog = "EnableAuditLog";
        private const string constCutAmount = "cutamount";
        private const string constCutMargin = "cutmargin";
        private const string constPresentMethod = "presentmethod";
        private const string constPresentTimeout = "presenttimeout";
        private const string constPresentLoop = "presentloop";
        private const string constPresentLengthadd = "presentlengthadd";
        private const string constWallCompensation = "wallCompensation";
        private const string constPresentLength = "presentlength";
        private const string constPresentClear = "presentclear";
        private const string constRetractTimeout = "retracttimeout";
        /// <summary>
        /// This constant and constPresentLengthadd hold the same text, "presentlengthadd", so
        /// either name refers to the same stored entry.
        /// </summary>
        private const string constPresentLengthAdd = "presentlengthadd";

        /// <summary>
        /// These label fields have no access modifier, which in C# makes class members private by
        /// default.
        /// </summary>
        Label lblPrnModel;
        Label lblCharWidth;
        Label lblDotWidth;
        Label lblDotGap;
        Label lblDotLineHeight;
        Label lblDotFontWidth;
        Label lblCharGap;
        Label lblLineHeight;
        Label lblFontWidth;
        Label lblDummy;
        Label lblFontHeight;
        Label lblFontSize;
        //Add character set support for printers data
        public MyCheckedComboBox.CheckedComboBox chkCmbCharacterSet;
        private Label label1;
        private TextBox txtFriendlyName;
        private Label lblCharSet;
        #endregion
        private MaskedTextBox mkdIPAddress;
        /// <summary>
        /// Counter and flags start at zero and false, the same values the runtime would give them
        /// without an initializer.
        /// </summary>
        private int deviceCount = 0;
        private bool flagKiosk = false;
        private bool bAskForSearch = false;
        /// <summary>
        /// Not initialized here, so both arrays are null until they are assigned.
        /// </summary>
        private string[] hardwarePathArray;
        private string[] hardwareIDArray;

        #endregion
        private GroupBox grpParallel;

        #region Constructor
        /// <summary>
        /// Constructor for Device Manager
        /// </summary>
        public DeviceManager()
        {            
            // Instantiated before InitializeComponent runs, so this public field already refers to
            // an object for the whole of that call; if it were created afterwards, it would still
            // be null while the form is built.
            chkCmbCharacterSet = new MyCheckedComboBox.CheckedComboBox(); 
            InitializeComponent();
            //Changes for Price comma seperater-Setting Culture Info
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            // InitializeComponent and the culture change sit outside this try, so exceptions
            // thrown there reach the caller instead of the error message below. From here on the
            // current thread formats and parses numbers as en-US, with a period as the decimal
            // separator, whatever the machine's regional settings; other threads keep their own
            // culture.
            try
            {
                // The two helpers are created first; if either constructor throws, control jumps
                // to the outer catch and the remaining fields stay null.
                objRALREVEXConfig = new RALREVEXDeviceconfig();
                objReadPrinterNames = new ReadRALREVEXPrinters();                
                //Reading the ProgID from the app config file.
                try
                {
                    // Path of the configuration file the application domain was set up with, the
                    // file from which ConfigurationManager reads AppSettings.
                    string configFilePath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                    // When that file is missing, a sibling in the same folder is copied into its
                    // place: for a path ending in "Name.config", GetFileNameWithoutExtension gives
                    // "Name", so "Name.exe.config" is copied. If the copy fails, the catch below
                    // supplies the fallback ProgID.
                    if (!File.Exists(configFilePath))
                    {
                        File.Copy(Path.Combine(Path.GetDirectoryName(configFilePath), Path.GetFileNameWithoutExtension(configFilePath) + ".exe.config"), configFilePath);
                    }

                    // Indexing a missing ProgID key yields null, and calling ToString on null
                    // throws, which also lands in the catch and selects the fallback value.
                    programID = ConfigurationManager.AppSettings["ProgID"].ToString();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    // Fallback ProgID, used whenever any step of reading the configuration above
                    // throws.
                    programID = "MelraLin.OPOSPOSPrinter";
                }
                object[] _attributes = GetType().Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                FileVersionInfo fileVer;
                // FileVersion is read from the version resource of the running assembly file, not
                // from the AssemblyVersion field of this class.
                fileVer = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                version = fileVer.FileVersion;
                // Appends with one space, so a caption "X" and file version "a.b.c.d" give "X
                // a.b.c.d"; the caption is whatever text the form already had.
                Text = Text + " " + version;
                // The registry helper is created last, so a failure in any step before it leaves
                // objRegistryAccess null.
                objRegistryAccess = new RegistryAccess();                
            }
            catch
            {
                // Reached for an exception from any step of the outer try; the message text is
                // fixed, because this catch does not capture the exception object.
                DisplayError("Error in loading Device Manager application.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                TerminateApplication();
            }
        }
        #endregion
        
        #region Dispose
        /// <summary>
        /// The Dispose method is called by Runtime if 
        /// KillDeviceManager,TerminateApplication and CloseDeviceManager
        /// methods are not called.Methods calling dispose method will call this
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed components are released only on an explicit Dispose call, not when
                // Dispose runs from the finalizer, where other managed objects may already have
                // been finalized.
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }
                // Runs whether disposing is true or false, so the base Form releases its own
                // resources on both paths.
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object to the caller; nothing is logged or shown
                // here.
                throw ex;
            }
        }
        #endregion
    }
}
