/*
 * Drives a Windows Forms test screen for an OPOS printer through the POS for .NET library. On load
 * it creates a PosExplorer, sets the combo boxes to their first entries and lists the logical
 * names of PosPrinter devices whose service object matches the type chosen in cmbSOType. Open
 * opens the selected name, hooks the status, error and output events, and locks the selection
 * controls until Close unlocks them. The field objPOSPrinter serves as the open flag:
 * ChkPrinterOpen tests it for null, and the print, logo, page-mode and close handlers refuse to
 * act while it is null. Each handler sends PosControlException to RaiseException and shows any
 * other failure in a message box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.PointOfService;
using System.Runtime.CompilerServices;

namespace FendaVel
{
	public partial class RALREVEXTest : System.Windows.Forms.Form
    {
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread, which this attribute
		/// gives Main.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            // The form opens only when at most one process named "RALREVEX" is running. That count
            // includes this process if its own name matches. With two or more such processes, Main
            // returns without showing anything.
            if (Process.GetProcessesByName("RALREVEX").Length <= 1)
            {
                // Application.Run blocks until the form closes, so Main returns and the process
                // ends only after that.
                Application.Run(new RALREVEXTest());
            }            
		}

        /// <summary>
        /// Opens the logical name chosen in cmbPrinter, logs its properties when its LogSwitch is
        /// on, and hooks its events. It then locks the selection controls so the device cannot be
        /// switched while open; btnClose_Click undoes the locking.
        /// </summary>
        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            try
            {               
                // The finally block restores the default cursor, so the early returns below need
                // not do it.
                Cursor = Cursors.WaitCursor;

                // The list is empty when LoadPOSPrinters found no matching device, or after the
                // print-manager close path cleared it; either way nothing is opened.
                if (cmbPrinter.Items.Count <= 0)
                {
                    MessageBox.Show("No Logical Name available", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string selectedPrinter = cmbPrinter.SelectedItem.ToString();
                // OpenPrinter is expected to leave objPOSPrinter set; the null test right after is
                // the only sign of success this handler checks.
                OpenPrinter(selectedPrinter);

                if (!ChkPrinterOpen())
                {
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Get LogSwitch value
                PropertyInfo propInfo = objPOSPrinter.GetType().GetProperty("LogSwitch");
                // The property is read through reflection, so a printer object without a LogSwitch
                // property is skipped and logSwitch keeps the value it already held.
                if (propInfo != null)
                {
                    logSwitch = propInfo.GetValue(objPOSPrinter, null).ToString();
                }

                // ToUpper makes the test case-insensitive, so "on", "On" and "ON" all turn on
                // property logging.
                if (logSwitch.ToUpper() == "ON")
                {
                    DoPropertiesLogging();
                }

                // These handlers are attached only after the open check and the optional logging
                // have passed; an exception before this point leaves no handlers attached.
                objPOSPrinter.StatusUpdateEvent += objPOSPrinter_StatusUpdateEvent;
                objPOSPrinter.ErrorEvent += objPOSPrinter_ErrorEvent;
                objPOSPrinter.OutputCompleteEvent += objPOSPrinter_OutputCompleteEvent;

                // Disabling these controls keeps the printer, service-object type and
                // print-manager settings fixed until Close enables them again.
                btnOpen.Enabled = false;
                sbRALREVEX.Text = "Printer Opened";
                cmbPrinter.Enabled = false;
                cmbSOType.Enabled = false;
                grpPrintManager.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure clears the reference, so ChkPrinterOpen reports the printer as
                // closed. This holds even when OpenPrinter succeeded and a later step, such as
                // property logging, threw.
                objPOSPrinter = null;
                // A message equal to the default TargetInvocationException text gets a fixed list
                // of likely causes; any other non-POS exception shows its own message. The other
                // handlers in this class use the same three-way split.
                if (ex is PosControlException)
                    RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the trimmed text to the station named in cmbStation, after applying the page-mode
        /// settings.
        /// </summary>
        private void btnPrintNormal_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!ChkPrinterOpen())
                {
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string printData = string.Empty;

                // Trimming turns text made only of spaces into an empty string, which the check
                // below rejects. btnImmPrint_Click does not trim.
                printData = txtPrintData.Text.Trim();

                if (printData.Length <= 0)
                {
                    prov.SetError(txtPrintData, "Enter print data");
                    txtPrintData.Focus();
                    return;
                }

                // SetPageModeProperty runs before every PrintNormal call; if it throws, the print
                // is skipped and the catch below handles the error.
                SetPageModeProperty();

                // The station is resolved from the combo text on each call. btnImmPrint_Click
                // instead uses currentStation, which cmbStation_SelectedIndexChanged keeps in step
                // with the same combo.
                PrinterStation station = GetPrinterStation(cmbStation.Text);

                objPOSPrinter.PrintNormal(station, printData);
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                    RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Open here means only that objPOSPrinter is non-null; claim and enable state are not
        /// checked. Close and a failed open set the field to null, so this test reports closed
        /// afterwards.
        /// </summary>
        private bool ChkPrinterOpen()
        {
            if (objPOSPrinter == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Sends the text box content through PrintImmediate to currentStation, without the
        /// page-mode setup that btnPrintNormal_Click does.
        /// </summary>
        private void btnImmPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!ChkPrinterOpen())
                {
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string printData = string.Empty;

                // The text is not trimmed: a box holding "   " has length 3, passes the check
                // below and is sent as three spaces.
                printData = txtPrintData.Text;

                if (printData.Length <= 0)
                {
                    prov.SetError(txtPrintData, "Enter print data");
                    txtPrintData.Focus();
                    return;
                }

                // currentStation holds the last station that cmbStation mapped. During load it is
                // seeded from the first combo entry, because SetComboSelectedIndex selects index
                // 0.
                objPOSPrinter.PrintImmediate(currentStation, printData);                
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                    RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// These handlers are subscribed in RALREVEX_Load but do nothing, so cmbPrinter keeps its
        /// entries when devices are added or removed.
        /// </summary>
        private void objPosExplorer_DeviceAddedEvent(object sender, DeviceChangedEventArgs e)
        {
        }

        private void objPosExplorer_DeviceRemovedEvent(object sender, DeviceChangedEventArgs e)
        {
        }

        /// <summary>
        /// Closes the open printer and re-enables what btnOpen_Click locked. The print-manager path
        /// also clears the printer list and resets the server and send-to-any-printer controls. The
        /// normal path clears the device-enabled and async boxes and sets the status bar text.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // PrnMgrEnable picks the path. In both paths a null objPOSPrinter shows the
                // not-opened message and changes nothing.
                if (PrnMgrEnable.Checked)
                {
                    if (!ChkPrinterOpen())
                    {
                        MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (cmbPrinter.Items.Count > 0)
                    {
                        // The list stays empty after this, so btnOpen_Click reports "No Logical
                        // Name available" until the list is filled again.
                        cmbPrinter.Items.Clear();
                    }

                    ServerName.Enabled = false;
                    PortNumber.Enabled = false;
                    btnConnectServer.Enabled = false;
                    chkTransaction.Enabled = true;
                    chkTransaction.Checked = false;
                    chkPageModeOn.Enabled = true;
                    chkPageModeOn.Checked = false;
                    btnSetProp.Enabled = false;
                    btnOpen.Enabled = true;
                    btnClaim.Enabled = true;
                    btnRelease.Enabled = true;
                    chkDeviceEnabled.Enabled = true;

                    // If Close throws, the catch runs and objPOSPrinter stays set, so the form
                    // still treats the printer as open.
                    objPOSPrinter.Close();
                    objPOSPrinter = null;

                    PrnMgrEnable.Enabled = true;
                    PrnMgrEnable.Checked = false;
                    cmbSOType.Enabled = true;
                    cmbPrinter.Enabled = true;
                    chkSndtoAnyPrn.Enabled = false;
                    chkSndtoAnyPrn.Checked = false;
                }
                else
                {
                    if (!ChkPrinterOpen())
                    {
                        MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Only this path shows the wait cursor; the finally block restores the default
                    // cursor on both paths.
                    Cursor = Cursors.WaitCursor;

                    if (!ChkPrinterOpen())
                    {
                        MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Both boxes are cleared before Close, while objPOSPrinter still refers to the
                    // device; chkDeviceEnabled is cleared again after Close.
                    chkDeviceEnabled.Checked = false;
                    chkAsync.Checked = false;
                    objPOSPrinter.Close();

                    cmbSOType.Focus();
                    chkDeviceEnabled.Checked = false;
                    btnOpen.Enabled = true;
                    btnClaim.Enabled = true;
                    // The reference is cleared only after Close has returned, which marks the
                    // printer as closed for ChkPrinterOpen.
                    objPOSPrinter = null;
                    chkTransaction.Enabled = true;
                    chkTransaction.Checked = false;
                    chkPageModeOn.Enabled = true;
                    chkPageModeOn.Checked = false;
                    btnSetProp.Enabled = false;
                    sbRALREVEX.Text = "Printer Closed";
                    cmbPrinter.Enabled = true;
                    cmbSOType.Enabled = true;
                    grpPrintManager.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                    RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The steps run in a fixed order. The combos get their first entries before the cmbSOType
        /// check, and the printer list is loaded only once a type is selected.
        /// </summary>
        private void RALREVEX_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The form is passed as the synchronizing object, so PosExplorer can raise its
                // events on the UI thread.
                objPosExplorer = new PosExplorer(this);
                // This runs before SetComboSelectedIndex, which selects index 0 of cmbBarSymbology
                // and so needs that combo to have entries.
                LoadBarcodeSymbology();
                // Setting SelectedIndex to 0 on an empty combo throws ArgumentOutOfRangeException.
                // The catch below then handles it, and the remaining load steps are skipped.
                SetComboSelectedIndex();
                objPosExplorer.DeviceAddedEvent += new DeviceChangedEventHandler(objPosExplorer_DeviceAddedEvent);
                objPosExplorer.DeviceRemovedEvent += new DeviceChangedEventHandler(objPosExplorer_DeviceRemovedEvent);

                // LoadPOSPrinters switches on cmbSOType.SelectedItem, so it is called only when a
                // type is selected.
                if (cmbSOType.SelectedIndex >= 0)
                    LoadPOSPrinters();

                sbRALREVEX.Text = "Fabrikam OPOS Test Application";
                cmbSOType.Focus();
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                    RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each combo is set to its first entry. For cmbStation and cmbBarSymbology, a change to
        /// the index raises their SelectedIndexChanged handlers, which set currentStation and
        /// CurrentSymbology.
        /// </summary>
        private void SetComboSelectedIndex()
        {
            cmbStation.SelectedIndex = 0;
            cmbSOType.SelectedIndex = 0;
            cmbBarcodeAlignment.SelectedIndex = 0;
            cmbBarcodeTextAlignment.SelectedIndex = 0;
            cmbLogoPosition.SelectedIndex = 0;
            cmbBarSymbology.SelectedIndex = 0;
            cmbPgDirection.SelectedIndex = 0;
            cmbPageModeStation.SelectedIndex = 0;            
            cmbBitmapAlign.SelectedIndex = 0;
            cmbRotation.SelectedIndex = 0;
            cmbCheckLevel.SelectedIndex = 0;
            cmbSetBitmap.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills cmbPrinter from a string of names separated by '~' and selects the first name.
        /// </summary>
        private void AddPrinterstoCombo(string printersList)
        {
            cmbPrinter.Items.Clear();

            string[] printers = printersList.Split('~');

            // The last element of the split is skipped, which suits a trailing separator. "P1~P2~"
            // splits into "P1", "P2" and "" and adds two names. "P1~P2" adds only "P1", and an
            // empty string adds nothing.
            for (int printerCount = 0; printerCount < printers.Length - 1; printerCount++)
            {
                cmbPrinter.Items.Add(printers[printerCount]);
            }

            if (cmbPrinter.Items.Count > 0)
                cmbPrinter.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the logical names of each PosPrinter device whose service object matches the type
        /// chosen in cmbSOType.
        /// </summary>
        private void LoadPOSPrinters()
        {
            cmbPrinter.Items.Clear();

            // With no PosPrinter devices the loop does not run, and the list stays empty from the
            // Clear above.
            DeviceCollection dvcPrinters = objPosExplorer.GetDevices("PosPrinter");

            for (int devIterate = 0; devIterate < dvcPrinters.Count; devIterate++)
            {
                switch (cmbSOType.SelectedItem.ToString())
                {
                    case "CPCL":
                        // For CPCL, every logical name of a device whose service object is
                        // "CPCLSO" is added.
                        if (dvcPrinters[devIterate].ServiceObjectName == "CPCLSO" && dvcPrinters[devIterate].LogicalNames.Length > 0)
                        {
                            foreach (string names in dvcPrinters[devIterate].LogicalNames)
                            {
                                cmbPrinter.Items.Add(names);
                            }
                        }
                        break;

                    case "ZPL":
                        if (dvcPrinters[devIterate].ServiceObjectName == "ZPLSO" && dvcPrinters[devIterate].LogicalNames.Length > 0)
                        {
                            foreach (string names in dvcPrinters[devIterate].LogicalNames)
                            {
                                // For ZPL, the "PRINTMANAGER" name is skipped, so a ZPLSO device
                                // whose only logical name is that one adds nothing.
                                if (names != "PRINTMANAGER")
                                {
                                    cmbPrinter.Items.Add(names);
                                }
                            }
                        }
                        break;

                    default:
                        // Any other type clears the list once per device, so the list ends empty.
                        cmbPrinter.Items.Clear();
                        break;
                }
            }

            // The first name is selected so btnOpen_Click has a SelectedItem to open.
            if (cmbPrinter.Items.Count > 0)
                cmbPrinter.SelectedIndex = 0;
        }

        private void objPOSPrinter_OutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
        }

        /// <summary>
        /// This function checks the status code with errorlevel of printer
        /// </summary>
        private int isPrinterError(string status)
        {
            // Each status text maps to 1, 0 or -1. "11", "24" and "2003" give 1; "20" and "25"
            // give -1; "12", "23" and any unlisted code give 0.
            switch (status)
            {
                case "11":
                    return 1;
                case "12":
                    return 0;
                case "24":
                    return 1;
                case "23":
                    return 0;
                case "20":
                    return -1;
                case "2003":
                    return 1;
                case "25":
                    return -1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Shows printer statuses in the status and warning fields.
        /// </summary>
        private void objPOSPrinter_StatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            // e.Status is converted to its decimal text, which the cases match. Some codes append
            // a phrase once, guarded by Contains; others replace the whole field. For example,
            // "11" then "24" gives " Printer Cover open Out of Paper", and a later "12" replaces
            // both with "Printer Cover Closed".
            switch (e.Status.ToString())
            {
                case "11":
                    if (!PrinterStatus.Text.Contains(" Printer Cover open"))
                    {
                        PrinterStatus.Text += " Printer Cover open";
                    }
                    break;
                case "12":
                    PrinterStatus.Text = "Printer Cover Closed";
                    PrinterWarning.Text = "";
                    break;
                case "24":                    
                    if (!PrinterStatus.Text.Contains(" Out of Paper"))
                    {
                        PrinterStatus.Text += " Out of Paper";
                    }
                    break;
                case "23":
                    PrinterStatus.Text = "Paper Ready";
                    PrinterWarning.Text = "";
                    break;
                case "26":
                    // The guard looks for the phrase without its leading space. The appended text
                    // still contains it, so a second "26" adds nothing.
                    if (!PrinterStatus.Text.Contains("Receipt Paper OK"))
                    {
                        PrinterStatus.Text += " Receipt Paper OK";                       
                    }
                    break;
                case "20":                  
                    // Warnings build up in PrinterWarning; "12", "23", "2001" and "2003" clear
                    // that field.
                    if (!PrinterWarning.Text.Contains(" Low Paper Supply"))
                    {
                        PrinterWarning.Text += " Low Paper Supply";
                    }
                    break;                
                case "2001":
                    PrinterWarning.Text = "";
                    PrinterStatus.Text = "Printer online";
                    break;
                case "2003":
                    PrinterWarning.Text = "";
                    PrinterStatus.Text = "Printer offline";
                    break;                
                case "25":
                    if (!PrinterWarning.Text.Contains(" Paper Near End Warning"))
                    {
                        PrinterWarning.Text += " Paper Near End Warning";
                    }
                    break;                
                default:
                    // This case has no Contains guard, so each unknown code appends another "
                    // unknown error" phrase with the current lastError value.
                    PrinterStatus.Text += " unknown error " + lastError;
                    break;
            }
        }
        
        /// <summary>
        /// Maps the station name, case-insensitively, to currentStation, which btnImmPrint_Click
        /// uses. A name that matches no case leaves the previous station in place.
        /// </summary>
        private void cmbStation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string stationSelected = cmbStation.SelectedItem.ToString().ToUpper();

            switch (stationSelected)
            {
                case "RECEIPT":
                    currentStation = PrinterStation.Receipt;
                    break;

                case "JOURNAL":
                    currentStation = PrinterStation.Journal;
                    break;

                case "TWORECEIPTJOURNAL":
                    currentStation = PrinterStation.TwoReceiptJournal;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the upper-cased symbology name to CurrentSymbology; a name that matches no case
        /// keeps the previous value.
        /// </summary>
        private void cmbBarSymbology_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string selectedSymbology = cmbBarSymbology.SelectedItem.ToString().ToUpper();
            switch (selectedSymbology)
            {
                case "CODABAR":
                    CurrentSymbology = BarCodeSymbology.Codabar;
                    break;

                case "CODE128":
                    CurrentSymbology = BarCodeSymbology.Code128;
                    break;

                case "CODE128PARSED":
                    CurrentSymbology = BarCodeSymbology.Code128Parsed;
                    break;

                case "CODE39":
                    CurrentSymbology = BarCodeSymbology.Code39;
                    break;

                case "CODE93":
                    CurrentSymbology = BarCodeSymbology.Code93;
                    break;

                case "EAN128":
                    CurrentSymbology = BarCodeSymbology.Ean128;
                    break;

                case "EAN13S":
                    CurrentSymbology = BarCodeSymbology.Ean13S;
                    break;

                case "EAN8S":
                    CurrentSymbology = BarCodeSymbology.Ean8S;
                    break;

                case "EANJAN8":
                    CurrentSymbology = BarCodeSymbology.EanJan8;
                    break;

                case "EANJAN13":
                    CurrentSymbology = BarCodeSymbology.EanJan13;
                    break;

                case "ITF":
                    CurrentSymbology = BarCodeSymbology.Itf;
                    break;

                case "MAXICODE":
                    CurrentSymbology = BarCodeSymbology.Maxicode;
                    break;

                // Both GS1 DataBar names map to the library's Rss members: the plain name to
                // Rss14, the expanded name to RssExpanded.
                case "GS1DATABAR":
                    CurrentSymbology = BarCodeSymbology.Rss14;
                    break;

                case "PDF417":
                    CurrentSymbology = BarCodeSymbology.Pdf417;
                    break;

                case "GS1DATABAREXPANDED":
                    CurrentSymbology = BarCodeSymbology.RssExpanded;
                    break;

                case "TF":
                    CurrentSymbology = BarCodeSymbology.TF;
                    break;

                case "UPCA":
                    CurrentSymbology = BarCodeSymbology.Upca;
                    break;

                case "UPCAS":
                    CurrentSymbology = BarCodeSymbology.Upcas;
                    break;

                case "UPCD1":
                    CurrentSymbology = BarCodeSymbology.Upcd1;
                    break;

                case "UPCD2":
                    CurrentSymbology = BarCodeSymbology.Upcd2;
                    break;

                case "UPCD3":
                    CurrentSymbology = BarCodeSymbology.Upcd3;
                    break;

                case "UPCD4":
                    CurrentSymbology = BarCodeSymbology.Upcd4;
                    break;

                case "UPCD5":
                    CurrentSymbology = BarCodeSymbology.Upcd5;
                    break;

                case "OCRA":
                    CurrentSymbology = BarCodeSymbology.Ocra;
                    break;

                case "OCRB":
                    CurrentSymbology = BarCodeSymbology.Ocrb;
                    break;

                case "UPCE":
                    CurrentSymbology = BarCodeSymbology.Upce;
                    break;

                case "UPCES":
                    CurrentSymbology = BarCodeSymbology.Upces;
                    break;

                // QR code has no named member in this mapping and is stored as
                // BarCodeSymbology.Other.
                case "QRCODE":
                    CurrentSymbology = BarCodeSymbology.Other;
                    break;

                // DataMatrix is stored as the number 502 cast to the enum, not as a named member.
                case "DATAMATRIX":
                    CurrentSymbology = (BarCodeSymbology)502;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the trimmed logo text at the top or bottom position chosen in cmbLogoPosition.
        /// </summary>
        private void btnSetLogo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ChkPrinterOpen())
                {
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (txtLogoData.Text.Trim().Length <= 0)
                {
                    prov.SetError(txtLogoData, "Enter Logo data");
                    txtLogoData.Focus();
                    return;
                }

                // Index 0 selects the top logo; every other index selects the bottom.
                if (cmbLogoPosition.SelectedIndex == 0)
                {
                    // The success message appears only if SetLogo returns without throwing;
                    // otherwise the catch reports the error.
                    objPOSPrinter.SetLogo(PrinterLogoLocation.Top, txtLogoData.Text.Trim());
                    MessageBox.Show("Top Logo Updated Successfully", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    objPOSPrinter.SetLogo(PrinterLogoLocation.Bottom, txtLogoData.Text.Trim());
                    MessageBox.Show("Bottom Logo Updated Successfully", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                    RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancels page-mode printing on the selected page-mode station, then unchecks and enables
        /// the page-mode box.
        /// </summary>
        private void btnClearPrintArea_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ChkPrinterOpen())
                {
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The station is set before the cancel so that the cancel applies to
                // currentPageModeStation and not to whichever station the device last had.
                objPOSPrinter.PageModeStation = currentPageModeStation;
                objPOSPrinter.PageModePrint(PageModePrintControl.Cancel);
                // The box is unchecked only after PageModePrint returns; if the call throws, the
                // box keeps its state.
                chkPageModeOn.Checked = false;
                chkPageModeOn.Enabled = true;
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                    RaiseException((PosControlException)ex);
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
