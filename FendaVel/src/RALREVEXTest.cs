/*
 * A Windows Forms test form for a point-of-service printer, driven through the
 * Microsoft.PointOfService PosPrinter and PosExplorer types. The constructor builds the controls
 * and resets the form's state flags. It then makes sure an application settings file exists and
 * works out the path of an audit log from the POSfor.Net registry keys, choosing the 32-bit or
 * 64-bit registry path. Any exception during construction is reported in a message box rather than
 * rethrown, so the form object is still created. Dispose releases the component container and
 * closes the printer when it is open.
 */
namespace FendaVel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.IO;
    using System.Windows;
    using System.Drawing.Printing;
    using System.Resources;
    using Microsoft.PointOfService;
    using Utility = global::Utility;

    #region public partial class RALREVEXTest : System.Windows.Forms.Form
    public partial class RALREVEXTest : System.Windows.Forms.Form
    {
        #region private System.ComponentModel.IContainer components;
        /// <summary>
        /// Disposed by Dispose. When it is null, Dispose skips both disposing it and closing the
        /// printer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnTransaction;
        private System.Windows.Forms.ComboBox cmbStation;
        private System.Windows.Forms.TextBox txtBarcodeWidth;
        private System.Windows.Forms.Button btnClearPrintArea;
        private System.Windows.Forms.ComboBox cmbSOType;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.CheckBox chkDeviceEnabled;
        private System.Windows.Forms.Button btnClaim;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.ComboBox cmbBarcodeTextAlignment;
        private System.Windows.Forms.ComboBox cmbBarcodeAlignment;
        private System.Windows.Forms.Button btnBarcode;
        private System.Windows.Forms.TextBox txtBarWidth;
        private System.Windows.Forms.TextBox txtBarcodeHeight;
        private System.Windows.Forms.CheckBox chkAsync;
        private System.Windows.Forms.Button btnRelease;
        private System.Windows.Forms.TextBox txtPgXpos;
        private System.Windows.Forms.TextBox txtPgYpos;
        private System.Windows.Forms.TextBox txtPgHeight;
        private System.Windows.Forms.TextBox txtPgWidth;
        private System.Windows.Forms.StatusBar sbRALREVEX;
        private System.Windows.Forms.ErrorProvider prov;
        private System.Windows.Forms.ComboBox cmbPgDirection;
        private System.Windows.Forms.CheckBox chkPageModeOn;
        private System.Windows.Forms.CheckBox chkTransaction;
        private System.Windows.Forms.Button btnPageModeNormal;
        private System.Windows.Forms.Button btnPageModePrintSave;
        private System.Windows.Forms.Button btnPageModeCancel;
        private System.Windows.Forms.Button btnPrintNormal;
        private System.Windows.Forms.Button btnMarkFeed;
        private System.Windows.Forms.Button btnImmPrint;
        private System.Windows.Forms.Button btnValidateData;
        private System.Windows.Forms.Button btnPrintBitmap;
        private System.Windows.Forms.Button btnCutReceipt;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClearOutput;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.GroupBox grpPrintOptions;
        private System.Windows.Forms.GroupBox grpTransaction;
        private System.Windows.Forms.GroupBox grpBarcode;
        private System.Windows.Forms.GroupBox grpPageMode;
        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.Label lblSOType;
        private System.Windows.Forms.Label lblPrnLogicalName;
        private System.Windows.Forms.Label lblPrintData;
        private System.Windows.Forms.GroupBox grpOpen;
        private System.Windows.Forms.GroupBox grpPrinterOpen;
        private System.Windows.Forms.Label lblTextPosition;
        private System.Windows.Forms.Label lblAlignment;
        private System.Windows.Forms.Label lblSymbology;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblYPos;
        private System.Windows.Forms.Label lblXPos;
        private System.Windows.Forms.Label lblPgDirection;
        private System.Windows.Forms.Label lblPgWidth;
        private System.Windows.Forms.Label lblPgHeight;
        private System.Windows.Forms.GroupBox grpBitmapPrint;
        private System.Windows.Forms.ComboBox cmbBitmapAlign;
        private System.Windows.Forms.Label lblBitmapAlign;
        private System.Windows.Forms.TextBox txtBarcodeData;
        private System.Windows.Forms.Label lblBarcodeData;
        private System.Windows.Forms.ComboBox cmbPageModeStation;
        private System.Windows.Forms.Button btnSetProp;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox ServerName;
        private System.Windows.Forms.TextBox PortNumber;
        private System.Windows.Forms.CheckBox PrnMgrEnable;
        private System.Windows.Forms.Button btnConnectServer;
        private System.Windows.Forms.GroupBox grpRotate;
        private System.Windows.Forms.Button btnRotatePrint;
        private System.Windows.Forms.Label lblRotationMode;
        private System.Windows.Forms.ComboBox cmbRotation;
        private System.Windows.Forms.ComboBox cmbCheckLevel;
        private System.Windows.Forms.Button btnChkHealth;
        private System.Windows.Forms.GroupBox grpCheck;
        private System.Windows.Forms.GroupBox grpPrintManager;
        private System.Windows.Forms.Button btnPrnNormalFile;
        private System.Windows.Forms.Label lblPagemodeStation;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblPortNumber;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.CheckBox chkSndtoAnyPrn;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Button btnNotSupported;
        private System.Windows.Forms.Button btnSOVersion;
        private System.Windows.Forms.TextBox txtVerPos;
        private System.Windows.Forms.TextBox txtHorPos;
        private System.Windows.Forms.Button btnPageModeTest;
        private System.Windows.Forms.Label lblVerPos;
        private System.Windows.Forms.Label lblHorPos;
        private System.Windows.Forms.ComboBox cmbBarSymbology;
        private System.Windows.Forms.TextBox txtPrintData1;
        private System.Windows.Forms.RichTextBox txtPrintData;
        private System.Windows.Forms.Button btnDirectIO;
        private System.Windows.Forms.GroupBox grpSet;
        private System.Windows.Forms.ComboBox cmbSetBitmap;
        private System.Windows.Forms.Label lblBitmapNo;
        private System.Windows.Forms.TextBox txtBitmapNumber;
        private System.Windows.Forms.TextBox txtLogoData;
        private System.Windows.Forms.Label lblLogoPosition;
        private System.Windows.Forms.Button btnSetTopLogo;
        private System.Windows.Forms.ComboBox cmbLogoPosition;
        private System.Windows.Forms.Label lblLogoString;
        private System.Windows.Forms.Button btnSetBitmap;
        private System.Windows.Forms.Label lblBitmapAlignment;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCharSet;
        private System.Windows.Forms.Button btnSetCharSet;
        private System.Windows.Forms.TextBox PrinterStatus;
        private System.Windows.Forms.TextBox PrinterWarning;
        private System.Windows.Forms.Button retrieveStatistics;
        private System.Windows.Forms.Label defCharSet;
        #endregion

        #region RALREVEX Declarations
        /// <summary>
        /// These state flags carry no initializer; the constructor sets every one of them to false.
        /// </summary>
        private bool asynFlag;
        private bool transFlag;
        /// <summary>
        /// Set only by the constructor from registry values. If no value is found, it is null
        /// before the file name is appended, and C# concatenation treats null as empty. That gives
        /// just \FendaVel_Audit.txt, or logs\FendaVel_Audit.txt on the other path.
        /// </summary>
        private string logFile;
        /// <summary>
        /// Unlike the flags above, this starts from its field initializer and is not touched by the
        /// constructor.
        /// </summary>
        private string logSwitch = "OFF";
        private bool enableFlag;
        /// <summary>
        /// Starts as null; nothing in the constructor opens it.
        /// </summary>
        private StreamWriter sw = null;
        private bool pagemodeFlag;
        #endregion

        #region Member Fields
        private string serviceObjectName;
        /// <summary>
        /// Dispose calls Close on this only after ChkPrinterOpen reports true.
        /// </summary>
        private Microsoft.PointOfService.PosPrinter objPOSPrinter;
        private Microsoft.PointOfService.PosExplorer objPosExplorer;
        /// <summary>
        /// Reset to an empty string in the constructor.
        /// </summary>
        private string lastError;
        private Microsoft.PointOfService.PrinterStation currentStation;
        private Microsoft.PointOfService.PrintRotation currentRotation;
        private Microsoft.PointOfService.PrinterStation currentPageModeStation;
        private Microsoft.PointOfService.PageModePrintDirection currentPageModeDir;
        private Microsoft.PointOfService.BarCodeSymbology CurrentSymbology;
        private Microsoft.PointOfService.BarCodeTextPosition barcodeTxtPosition;
        #endregion

        /// <summary>
        /// Builds the form, resets its state, ensures the settings file exists and resolves the
        /// audit log path. Any failure is caught below, and the steps after the failing one are
        /// skipped.
        /// </summary>
        public RALREVEXTest()
        {
            try
            {
                // The status and warning text boxes written just below are fields that stay null
                // until the controls are created, so this call has to come first.
                InitializeComponent();
                this.enableFlag = false;
                this.asynFlag = false;
                this.transFlag = false;
                this.pagemodeFlag = false;
                this.PrinterStatus.Text = "";
                this.PrinterWarning.Text = "";
                this.lastError = "";

                // The settings file is the one the runtime reports for this AppDomain. If it is
                // missing, it is copied from a sibling whose name is the settings file's name
                // minus its last extension plus ".exe.config". For example, C:\App\Tool.config
                // would be copied from C:\App\Tool.exe.config. With no such sibling (the usual
                // C:\App\Tool.exe.config would name C:\App\Tool.exe.exe.config) nothing is copied.
                string ConfigFileName = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                string ConfigSource = Path.Combine(Path.GetDirectoryName(ConfigFileName), Path.GetFileNameWithoutExtension(ConfigFileName) + ".exe.config");
                if (!System.IO.File.Exists(ConfigFileName) && System.IO.File.Exists(ConfigSource))
                {
                    // File.Copy does not overwrite, so this runs only on the Exists miss above.
                    System.IO.File.Copy(ConfigSource, ConfigFileName);
                }

                // One variable is reused for up to two registry keys. Each branch closes it and
                // sets it back to null before leaving.
                Microsoft.Win32.RegistryKey rKey = null;

                // On a 64-bit OS the Wow6432Node path is read, which is where the 32-bit registry
                // view's keys are stored; otherwise the plain SOFTWARE path is used. OpenSubKey
                // returns null when the key is absent, which selects the else branch below.
                if (Utility.Utility.Is64BitOperatingSystem())
                    rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\POSfor.Net\Logging", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                else
                    rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.Net\Logging", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);

                // The audit log folder is chosen in order of preference. The Logging key's
                // Location value comes first. If that key is absent or its folder does not exist,
                // the FendaVel value under ControlAssemblies is used instead.
                if (rKey != null)
                {
                    // GetValue returns null for a missing value name. In that case logFile is left
                    // unset here.
                    if (rKey.GetValue("Location") != null)
                    {
                        this.logFile = rKey.GetValue("Location").ToString();
                    };

                    // rKey is always non-null inside this branch, so the Logging key is closed
                    // here before the variable is reused.
                    if (rKey != null)
                        rKey.Close();

                    // Directory.Exists returns false for a null path as well as for a missing
                    // folder. So an absent Location value also falls through to the
                    // ControlAssemblies lookup.
                    if (!System.IO.Directory.Exists(this.logFile))
                    {
                        // The folder read from the FendaVel value here is used as it is; its
                        // existence is not checked.
                        if (Utility.Utility.Is64BitOperatingSystem())
                            rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\POSfor.Net\ControlAssemblies", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                        else
                            rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.Net\ControlAssemblies", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                        // If the key or the value is missing, logFile keeps the Location string,
                        // or null, and the file name is still appended below.
                        if (rKey != null && rKey.GetValue("FendaVel") != null)
                        {
                            this.logFile = rKey.GetValue("FendaVel").ToString();
                        }
                    }
                    // This branch inserts the separator itself. With a Location of C:\Logs, the
                    // result is C:\Logs\FendaVel_Audit.txt.
                    this.logFile = this.logFile + "\\FendaVel_Audit.txt";
                    // If the folder check above succeeded, rKey still refers to the Logging key
                    // closed earlier.
                    if (rKey != null)
                        rKey.Close();
                    rKey = null;
                }
                else
                {
                    // Reached only when the Logging key itself is absent. The ControlAssemblies
                    // key is then the only source for the log folder.
                    if (Utility.Utility.Is64BitOperatingSystem())
                        rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\POSfor.Net\ControlAssemblies", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                    else
                        rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.Net\ControlAssemblies", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                    // The key must exist and hold a FendaVel value; otherwise logFile stays null.
                    if (rKey != null && rKey.GetValue("FendaVel") != null)
                    {
                        this.logFile = rKey.GetValue("FendaVel").ToString();
                    }
                    // No separator is inserted here, so the stored FendaVel value must end with a
                    // backslash. A value of C:\Zen\ gives C:\Zen\logs\FendaVel_Audit.txt, while
                    // C:\Zen would give C:\Zenlogs\FendaVel_Audit.txt.
                    this.logFile = this.logFile + "logs\\FendaVel_Audit.txt";
                    if (rKey != null)
                        rKey.Close();
                    rKey = null;
                }
            }
            catch (Exception ex)
            {
                // PosControlException is passed to RaiseException. An exception whose message
                // equals the .NET default text of a TargetInvocationException gets a fixed list of
                // likely causes. Any other exception shows its own message.
                if (ex is PosControlException)
                    this.RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    // This text is shown for any exception whose message matches exactly. The
                    // inner exception is not inspected.
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Contoso OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Contoso OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Standard Windows Forms disposal. The managed cleanup runs only when disposing is true
        /// and a component container exists, and the base class is disposed last in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();

                // Runs after the container is disposed and only when ChkPrinterOpen returns true.
                // It stays inside the container check, so with no container the printer is not
                // closed here.
                if (ChkPrinterOpen()) { this.objPOSPrinter.Close(); }
            }
            // Called whether or not the cleanup above ran, so the base Form always releases its
            // own resources.
            base.Dispose(disposing);
        }
    }
    #endregion
}
