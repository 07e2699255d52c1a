/*
 * Handles saving, loading and editing of printer entries in the form. DeviceManager_Load finds the
 * install folder and the configuration file through the registry. It loads the printer model list
 * into objReadPrinterNames and the configuration into objRALREVEXConfig, adds a default
 * PRINTMANAGER device when fewer than two service objects are present, then fills the tree, port
 * and character set lists. DoSave reads btnApply's caption to choose between adding a new entry
 * (Apply, set by AddPrinter through mnuAdd_Click) and updating the selected one (Update, set at
 * load). Key handlers limit what the numeric and IP boxes accept, and discovery results in discPrn
 * fill the port and friendly name fields.
 */
namespace DeviceManager {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using System.Data;
    using Microsoft.Win32;

    public partial class DeviceManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the add or update action chosen by btnApply's caption, and calls SetSOName first on
        /// every path. An add writes through WriteIntoXMLFile and stops if that returns false. An
        /// update calls UpdateValues after a Yes answer, and a No answer reloads the stored values
        /// instead. Exceptions caught here are thrown again to the caller.
        /// </summary>
        private void DoSave()
        {
            try
            {
                SetSOName();

                // Both sides are upper-cased and trimmed, so a caption of ' apply ' also takes
                // this branch.
                if (btnApply.Text.ToUpper().Trim() == "Apply".ToUpper().Trim())//Applying Values
                {
                    this.lblErrorMsg.Text = string.Empty;
                    // addedName keeps the name shown in the confirmation prompt.
                    // deviceNameModifiable is emptied because an add has no earlier name to
                    // replace.
                    addedName = this.deviceName;
					deviceNameModifiable = string.Empty;

                    // When Validate returns false, the else branch returns with nothing written
                    // and no prompt shown.
                    if (Validate(serviceObjectName, deviceName, deviceNameModifiable))
                    {
                        // When addConfirmed is already set, the prompt is skipped and the write
                        // happens at once. The flag is cleared after a successful add, so the next
                        // Apply asks again.
                        if (addConfirmed)
                        {
                            if (Validate(serviceObjectName, deviceName, deviceNameModifiable))
                            {
                                // A false result from the write leaves the tree, view and buttons
                                // untouched.
                                if (!WriteIntoXMLFile(serviceObjectName, deviceName, deviceNameModifiable))
                                {
                                    return;
                                }
                                // The tree changes only after the write has returned true, and the
                                // new name is passed both as the device and as the name to insert.
                                UpdatedTree(serviceObjectName, deviceName, "Insert", deviceName);
                                // additionOccurred is set to 1 to record an add. tbPOSPrinter's
                                // second button, disabled by AddPrinter, is enabled again a few
                                // steps later.
                                additionOccurred=1;
                                UpdateAllView();
                                btnCancel.Enabled = false;
                                this.lblErrorMsg.Text = "'"+deviceName + "' added  ";
                                tbPOSPrinter.Buttons[1].Enabled = true;

                                addConfirmed = false;
                            }
                        }
                        else
                        {
                            // Without prior confirmation the user is asked. Yes runs the same
                            // write, tree and view steps as the confirmed path, but with a longer
                            // status message. No returns with nothing written.
                            DialogResult result1 = MessageBox.Show("Are you sure you want to add '" + addedName + "' ?", "Zebra OPOS Device Manager "+version, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question);
                            if (result1 == DialogResult.Yes)
                            {
                                if (!WriteIntoXMLFile(serviceObjectName, deviceName, deviceNameModifiable))
                                {
                                    return;
                                }
                                UpdatedTree(serviceObjectName, deviceName, "Insert", deviceName);
                                additionOccurred=1;
                                UpdateAllView();
                                btnCancel.Enabled = false;
                                this.lblErrorMsg.Text = "Zebra OPOS Printer '" + deviceName + "' added  ";
                                tbPOSPrinter.Buttons[1].Enabled = true;
                            }

                            if (result1 == DialogResult.No)
                            {
                                return;
                            }
                        }

                    }
                    else
                    {
                        return;
                    }
                }
                else if (btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim()) // modifying values
                {
                    this.lblErrorMsg.Text = string.Empty;
                    // Validation runs before previousLogicalName and the text box are copied in. It therefore
                    // checks the field values as they stood before this assignment.
                    if (Validate(serviceObjectName, deviceName, deviceNameModifiable))
                    {
                        // Controls and btnApply are enabled before the prompt, so the form stays
                        // editable whichever answer is given.
                        EnableControls();
                        btnApply.Enabled = true;
                        // previousLogicalName holds the name that was selected before editing, and the text
                        // box may hold a new name. Both are set before UpdateValues so it can tell
                        // the old entry from the new one.
                        deviceNameModifiable = previousLogicalName;
                        deviceName = txtLogicalName.Text.Trim();
                        // The prompt shows the name the entry had before editing, not the name now
                        // typed in the text box.
                        DialogResult result = MessageBox.Show("Are you sure you want to update '" + deviceNameModifiable + "' ?", "Zebra OPOS Device Manager "+version, MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Cancel is disabled only after UpdateValues has run. If UpdateValues
                            // throws, the exception passes to the outer handler and Cancel keeps
                            // its state.
                            UpdateValues();
                            btnCancel.Enabled = false;
                        }

                        if (result == DialogResult.No)
                        {
                            try
                            {
                                this.lblErrorMsg.Text = string.Empty;
                                // On No, LoadXMLConfigurationValues runs again, the error markers
                                // and status label are cleared, and focus returns to the tree.
                                LoadXMLConfigurationValues();
                                tvListDevice.Focus();
                                HideErrorProvider();
                                btnCancel.Enabled = false;
                            }
                            catch (Exception exp)
                            {
                                throw exp;
                            }
                        }
                    }
                }
                else
                {
                    // When the button caption is neither Apply nor Update, the tree selection
                    // moves to a new node built from previousLogicalName's text. That node is not added to
                    // the tree.
                    TreeNode node = new TreeNode(previousLogicalName);
                    TreeNode node1 = tvListDevice.SelectedNode.PrevNode;
                    tvListDevice.SelectedNode = node;
                    tvListDevice.Focus();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Environment.Exit ends the process at once with exit code 1, so no caller continues past
        /// this call.
        /// </summary>
        private void TerminateApplication()
        {
            try
            {
                 System.Environment.Exit(1);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Seeds the configuration with two PosPrinter service objects, ZPLSO and CPCLSO, and a
        /// PRINTMANAGER device under ZPLSO with fixed default properties. Property keys come from
        /// the const fields, apart from devicetype, which is written as a literal. All values are
        /// written as strings. DeviceManager_Load calls this when the loaded configuration has
        /// fewer than two service objects.
        /// </summary>
        private void WriteToConfigurationFile()
        {
            try
            {

                // The service objects are added first, then the device under ZPLSO, then each
                // property keyed by the device name PRINTMANAGER.
                this.objRALREVEXConfig.AddServiceObject("PosPrinter", "ZPLSO");
                this.objRALREVEXConfig.AddServiceObject("PosPrinter", "CPCLSO");
                this.objRALREVEXConfig.AddDeviceObject("ZPLSO", "PRINTMANAGER", "PRINTMANAGER");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constPortType, constIPPort);
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constPortName, "0.0.0.0");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constModelName, "LP 2844-Z");
                // The devicetype value of virtual is what separates this default entry from
                // printers the user adds.
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", "devicetype", "virtual");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constDNSName, string.Empty);
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constInterface, "ETHERNET");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constPortNumber, "9100");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constUnits, "Inches");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constLabelLength, "800");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constPageWidth, "400");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constDarkness, "0");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constPollingInterval, "1");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constEnableAuditLog, "OFF");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constPrintSpeed, "2");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constOrientation, "Off");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constMirrorImage, "Off");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constIsCutterEquipped, "No");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constOperationMode, "Tear Off");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constLabelHomeLeft, "10");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constLabelHomeTop, "10");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constMediaType, "Direct");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constTrackingMode, "Continuous");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constDPI, "203");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constDefaulFontSize, "28");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constDefaulFont, "0");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constIsCutterEquipped, "No");
                this.objRALREVEXConfig.WriteProperty("PRINTMANAGER", constRecLinesToPaperCut, "4");
            }
            catch (Exception exp)
            {
                throw exp;
            }

        }
        /***************************************************************************
        ** Function name	: DeviceManager_Load
        **
        ** Description		:  This is the load function of the form which loads the printer names
        **                  from RalrevexPrinter.xml for the list box
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        ***************************************************************************/


        private void DeviceManager_Load(object sender, System.EventArgs e)
        {
            // The outer handler catches failures in the registry reads. It reports which XML path
            // is empty, if any, and then exits. Each of the two inner try blocks shows its own
            // message and exits.
            try
            {
                // flagPressed starts false. The label length and page width key handlers set it to
                // true on any key press.
                flagPressed = false;
                this.btnCancel.Enabled = false;

                string SystemDirectory = Environment.SystemDirectory;

                string directoryName = null;
                // loadOccurred is set to 1 before any file or registry access.
                loadOccurred=1;
                Microsoft.Win32.RegistryKey subKeyAssembly = null;
                targetFileName = null;
                string CurrentDirectory = Environment.CurrentDirectory;

                // On a 64-bit system the keys under Wow6432Node are read and the default folder is
                // under Program Files (x86). Otherwise the keys directly under SOFTWARE are used
                // with Program Files.
                if (Utility.Utility.Is64BitOperatingSystem())
                {
                    subKeyAssembly = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\POSfor.NET\ControlAssemblies");

                    // A FendaVel value in ControlAssemblies overrides the default install folder.
                    // Both default folders are built from the drive letter of the Windows system
                    // directory.
                    if (subKeyAssembly.GetValue("FendaVel") != null)
                    {
                        directoryName = subKeyAssembly.GetValue("FendaVel").ToString();
                    }
                    else
                    {
                        // With a system directory of C:\Windows, SystemDirectory[0] is 'C', giving
                        // C:\Program Files (x86)\ followed by the fixed vendor subfolders and a
                        // trailing backslash.
                        directoryName = SystemDirectory[0] + ":" + "\\Program Files (x86)" + "\\Zebra Technologies\\ZebraOPOS\\";
                    }

                    subKeyAssembly.Close();
                    subKeyAssembly = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\POSfor.NET");

                    // The Configuration value of the parent key names the file that is first tried
                    // as the configuration source below.
                    targetFileName = subKeyAssembly.GetValue("Configuration").ToString();
                }
                else
                {
                    subKeyAssembly = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET\ControlAssemblies");

                    if (subKeyAssembly.GetValue("FendaVel") != null)
                    {
                        directoryName = subKeyAssembly.GetValue("FendaVel").ToString();
                    }
                    else
                    {
                        directoryName = SystemDirectory[0] + ":" + "\\Program Files" + "\\Zebra Technologies\\ZebraOPOS\\";
                    }

                    subKeyAssembly.Close();
                    subKeyAssembly = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET");

                    targetFileName = subKeyAssembly.GetValue("Configuration").ToString();
                }

                // Both XML files are looked for in the install folder. Path.Combine adds a
                // separator only when directoryName lacks one, so a FendaVel value with or without
                // a trailing backslash gives the same path.
                printerModelsXmlPath = Path.Combine(directoryName, "RALREVEXPrinters.xml");
                defaultsXmlPath = Path.Combine(directoryName, "default.xml");

                // The tree is emptied before loading and rebuilt under a single root node in the
                // second inner try.
                this.tvListDevice.Nodes.Clear();
                try
                {
                    // LoadXml reports failure with a negative result, and the application then
                    // exits.
                    if (objReadPrinterNames.LoadXml(printerModelsXmlPath) < 0)
                    {
                        TerminateApplication();
                    }

                    // The count sizes the array that GetDeviceNames fills, and the loop copies
                    // each model name into cmbDeviceName.
                    int count = objReadPrinterNames.GetNumberofPrinters();

                    string[] printerNames = new string[count];
                    string[] printerLanguages = new string[count];

                    objReadPrinterNames.GetDeviceNames(printerNames);

                    cmbDeviceName.Items.Clear();

                    for (int i = 0; i < count; i++)
                    {
                        cmbDeviceName.Items.Add(printerNames[i]);
                    }

                    // If the registry-named file fails to load, Configuration.xml in the install
                    // folder is tried next. The application exits only when both fail.
                    if (objRALREVEXConfig.LoadXml(targetFileName) < 0)
                    {

                        String ConfigurationFilePath = Path.Combine(directoryName, "Configuration.xml");

                        if (objRALREVEXConfig.LoadXml(ConfigurationFilePath) < 0)
                        {
                            TerminateApplication();
                        }
                    }

                    // For example, a count of 0 or 1 writes ZPLSO, CPCLSO and PRINTMANAGER, while
                    // a count of 2 or more leaves the configuration as loaded.
                    if (objRALREVEXConfig.GetNumberofSO() < 2)
                    {
                        this.WriteToConfigurationFile();
                    }

                    // PortEnumerator is asked for port counts, and GetAvailablePorts is then
                    // called with an empty string. The combo boxes are filled from spCount and
                    // noParallelPorts as read after that call.
                    PortEnumerator portEnumerator = new PortEnumerator();

                    int parPortCount = 0;
                    int serPortCount = portEnumerator.GetNoOfSerialPort();

                    parPortCount = portEnumerator.GetNoOfParallalPort();

                    int[] serialPortArray = new int[serPortCount];
                    int[] parPortArray = new int[parPortCount];

                    portEnumerator.GetAvailablePorts(string.Empty);

                    for (int i = 0; i < portEnumerator.spCount; i++)
                    {
                        // Serial entries use the port numbers found, so a value of 3 becomes COM3.
                        // Parallel entries are numbered from 1 by position, so two ports give LPT1
                        // and LPT2.
                        cmbPortName.Items.Add("COM" + (portEnumerator.serialPortArray[i]).ToString());
                    }
                    for (int i = 0; i < portEnumerator.noParallelPorts; i++)
                    {
                        cmbParallelPortName.Items.Add("LPT" + (i + 1));
                    }
                }
                catch (Exception exp)
                {
                    // Any failure while loading files or ports shows the message and exits, so the
                    // tree is never built from partly loaded data.
                    DisplayError(exp.Message.ToString() + "\nError in loading Device Manager application.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TerminateApplication();
                }

                try
                {
                    // A single root node is added before UpdateTree runs. The form is left in
                    // Update mode, so a later DoSave treats the selection as an edit.
                    treeNode = new TreeNode("Zebra OPOS Printer");
                    tvListDevice.Nodes.Add(treeNode);
                    this.UpdateTree();
                    this.btnApply.Text = "Update";
                    this.grpPOSDevice.Text = "Modify Zebra OPOS Printer Information";
                    this.grpConfigSettings.Text = "Modify Configuration Settings Information";
                    UpdateAllView();

                    this.chkCmbCharacterSet.Items.Clear();

                    // Each entry of charSet becomes a checkable item built from its text and its
                    // index j. DisplayMember shows the Name, and the chosen items are shown joined
                    // by commas.
                    for (int j = 0; j < this.charSet.Length; j++)
                    {
                        CheckComboBoxItem.CCBoxItem chkCharacterSet = new CheckComboBoxItem.CCBoxItem(charSet[j], j);
                        this.chkCmbCharacterSet.Items.Add(chkCharacterSet);
                    }

                    this.chkCmbCharacterSet.MaxDropDownItems = 5;
                    this.chkCmbCharacterSet.DisplayMember = "Name";
                    this.chkCmbCharacterSet.ValueSeparator = ",";
                }
                catch (Exception exp)
                {
                    DisplayError(exp.Message.ToString() + "\nError in loading Device Manager application.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TerminateApplication();
                    }
            }
            catch (Exception exp)
            {
                exp.ToString();
                // The handler reports the first empty path it finds: the model list path first,
                // then the defaults path. If neither is empty it shows a general XML error. In
                // every case it exits afterwards.
                if (printerModelsXmlPath.Trim().Length == 0)
                {
                    string name = "RALREVEXPrinters.xml";
                        DisplayError("Path given for " + name + " is invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (defaultsXmlPath.Trim().Length == 0)
                    {
                        string name = "Default.xml";
                            DisplayError("Path given for " + name + " is invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        DisplayError("Error in loading xml file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                TerminateApplication();
            }
        }
        /***************************************************************************
        ** Function name	: lstSelectedPrinter_SelectedIndexChanged
        **
        ** Description		: Gets the selected printer detail
        **
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        ***************************************************************************/

        private void lstSelectedPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Copies the hardware path and ID at the selected index from the two parallel arrays.
            // The loop only visits indexes 0 to deviceCount-1, so no selection (-1) or an index at
            // or past deviceCount leaves both fields unchanged.
            try
            {
                this.dmErrorProvider.SetError(lstSelectedPrinter, string.Empty);
                this.lblErrorMsg.Text = string.Empty;
                btnCancel.Enabled = true;

                for (int i = 0; i < this.deviceCount; i++)
                {
                     if (lstSelectedPrinter.SelectedIndex == i)
                    {
                        hardwarePath = hardwarePathArray[i];
                        hardwareID = hardwareIDArray[i];
                    }
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /***************************************************************************
        ** Function name	: txtLabelLength_KeyPress
        **
        ** Description		: Accepts numeric values only
        **
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        ***************************************************************************/
        private void txtLabelLength_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Filters keys by cmbUnits. Indexes 0, 2 and 3 accept digits, backspace (char 8) and
            // one decimal point, while index 1 accepts digits and backspace only. A rejected key
            // is dropped by setting Handled, and the third tab is selected with the box focused.
            try
            {
                int count = 0;
                if (txtLabelLength.Text != string.Empty)
                {
                    System.String InString = txtLabelLength.Text;
                    // Dots are counted by length difference. '12.5' has 4 characters and '125' has
                    // 3, so count is 1 and a further '.' is refused.
                    count = InString.Length - InString.Replace(".", string.Empty).Length;
                }

                // flagPressed is set whether or not the key is then accepted.
                flagPressed = true;

                if (cmbUnits.SelectedIndex == 0 || cmbUnits.SelectedIndex == 2 || cmbUnits.SelectedIndex == 3)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtLabelLength.Focus();
                        return;
                    }
                    else if (count >= 1 && e.KeyChar == '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        // Only the second-dot case sets the error marker and status text. Other
                        // rejected keys are dropped silently.
                        this.dmErrorProvider.SetError(txtLabelLength, "Invalid " + lblLength.Text);
                        this.lblErrorMsg.Text = "Invalid " + lblLength.Text;
                        txtLabelLength.Focus();
                        return;
                    }
                }

                if (cmbUnits.SelectedIndex == 1)
                {
                    // With index 1 even a first '.' is refused, so no decimal point can be typed
                    // in.
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtLabelLength.Focus();
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /***************************************************************************
        ** Function name	: txtPageWidth_KeyPress
        **
        ** Description		: Accepts numeric values only
        **
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        ***************************************************************************/
        private void txtPageWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Applies the same unit-based filter as the label length handler to txtPageWidth. The
            // second-dot error uses the fixed text Invalid Label Width instead of a label caption.
            try
            {
                int count = 0;
                if (txtPageWidth.Text != string.Empty)
                {
                    System.String InString = txtPageWidth.Text;
                    // Counts the existing dots: '40.5' gives 4 minus 3, which is 1.
                    count = InString.Length - InString.Replace(".", string.Empty).Length;
                }

                flagPressed = true;

                if (cmbUnits.SelectedIndex == 0 || cmbUnits.SelectedIndex == 2 || cmbUnits.SelectedIndex == 3)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtPageWidth.Focus();
                        return;
                    }
                    else if (count >= 1 && e.KeyChar == '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        this.dmErrorProvider.SetError(txtPageWidth, "Invalid Label Width");
                        this.lblErrorMsg.Text = "Invalid Label Width";
                        txtPageWidth.Focus();
                        return;
                    }
                }
                if (cmbUnits.SelectedIndex == 1)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtPageWidth.Focus();
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /***************************************************************************
        ** Function name	: txtPortNumber_KeyPress
        **
        ** Description		: Accepts numeric values only
        **
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        ***************************************************************************/
        private void txtPortNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Accepts digits and backspace only. Char.IsDigit also returns true for non-ASCII
            // Unicode decimal digits. Any other key is dropped, and the second tab is selected
            // with the box focused.
            try
            {
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                {
                    e.Handled = true;
                    tabctrlMain.SelectedIndex = 1;
                    txtPortNumber.Focus();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /***************************************************************************
        ** Function name	: txtPortNumber_TextChanged
        **
        ** Description		: Clears the port number error
        **
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        ***************************************************************************/
        private void txtPortNumber_TextChanged(object sender, System.EventArgs e)
        {
            // Each change to the port number clears its error marker and the status label and
            // enables Cancel.
            try
            {
                this.dmErrorProvider.SetError(txtPortNumber, string.Empty);
                this.lblErrorMsg.Text = string.Empty;
                btnCancel.Enabled = true;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /**********************************************************************
        ** Function name	: mnuDelete_Click
        **
        ** Description		:  Deletes the selected printer.
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        **********************************************************************/
        private void mnuDelete_Click(object sender, System.EventArgs e)
        {
            // DeletePrinter asks for confirmation and does the deletion. Any exception it throws
            // is shown here in a message box.
            try
            {
                this.lblErrorMsg.Text = string.Empty;
                this.DeletePrinter();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /**********************************************************************
        ** Function name	: mnuAdd_Click
        **
        ** Description		:  This function sends the control to AddPrinter function
        **				   to add the values
        **
        ** Parameters:
        **			IN  :	Parameters passed to this function by default
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        ***********************************************************************/
        private void mnuAdd_Click(object sender, System.EventArgs e)
        {
            // Prepares an add under the selected node. serviceObjectName takes the node text when
            // it matches constZPLPrinter or constCPCLPrinter, and otherwise keeps its earlier
            // value. The model list is filtered for that service object, the first model is
            // selected, and AddPrinter switches the form to Apply mode. A FileNotFoundException is
            // swallowed with no message.
            try
            {
                this.lblErrorMsg.Text = string.Empty;
                this.EnableControls();
                // Port type index 4 is preselected for every new entry before LoadValues runs.
                cmbPortType.SelectedIndex = 4;
                btnCancel.Enabled = true;
                LoadValues();

                if (tvListDevice.SelectedNode.Text.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim())
                {
                    serviceObjectName = constZPLPrinter.Trim();
                }
                else if (tvListDevice.SelectedNode.Text.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim())
                {
                    serviceObjectName = constCPCLPrinter.Trim();
                }

                string testSO = serviceObjectName;
                // When no service object is known, the CPCLSO model list is shown, but
                // serviceObjectName itself stays empty because testSO is only a local copy.
                if (testSO.Trim().Length == 0)
                {
                    testSO = "CPCLSO".Trim();
                    LoadDeviceNames(testSO);
                    testSO = string.Empty;
                }
                else
                {
                    LoadDeviceNames(serviceObjectName);
                }
                // An empty model list leaves cmbDeviceName with no selection.
                if (cmbDeviceName.Items.Count > 0)
                {
                    cmbDeviceName.SelectedIndex = 0;
                }
                this.AddPrinter();
                // A fourth tab page, when present, is removed so an add starts with three tabs.
                // cmbDeviceName_SelectedIndexChanged does the same.
                if (tabctrlMain.TabPages.Count == 4)
                {
                    tabctrlMain.TabPages.RemoveAt(3);
                }
                tabctrlMain.SelectedIndex = 0;

            }
            catch (Exception exp)
            {
                if (!(exp is FileNotFoundException))
                {
                    MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version,MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /**********************************************************************
        ** Function name	: HideErrorProvider
        **
        ** Description		: This function hides the error provider symbol from the textbox
        **				   and clears the error message from the error provider
        **
        ** Parameters:
        **			IN  : Parameters passed to this function by default
        **
        **			OUT	: None.
        **
        ** Return value		: None.
        **********************************************************************/
        private void HideErrorProvider()
        {
            // Clears the error marker on each listed control and empties the status label.
            // mkdIPAddress is not in the list, and its marker is cleared by the IP key and
            // validation handlers.
            try
            {
                dmErrorProvider.SetError(cmbDeviceName, string.Empty);
                dmErrorProvider.SetError(txtLogicalName, string.Empty);
                dmErrorProvider.SetError(cmbPortType, string.Empty);
                dmErrorProvider.SetError(cmbPortName, string.Empty);
                dmErrorProvider.SetError(cmbBitsPerSec, string.Empty);
                dmErrorProvider.SetError(cmbDataBits, string.Empty);
                dmErrorProvider.SetError(cmbStopBits, string.Empty);
                dmErrorProvider.SetError(cmbParity, string.Empty);
                dmErrorProvider.SetError(cmbFlowCtrl, string.Empty);
                dmErrorProvider.SetError(cmbIPAddress, string.Empty);
                dmErrorProvider.SetError(txtPortNumber, string.Empty);
                dmErrorProvider.SetError(txtDNSName, string.Empty);
                dmErrorProvider.SetError(txtParOutBufSize, string.Empty);
                dmErrorProvider.SetError(lstSelectedPrinter, string.Empty);
                dmErrorProvider.SetError(cmbMediaType, string.Empty);
                dmErrorProvider.SetError(cmbMode, string.Empty);
                dmErrorProvider.SetError(cmbOperationMode, string.Empty);
                dmErrorProvider.SetError(cmbUnits, string.Empty);
                dmErrorProvider.SetError(cmbIPAddress, string.Empty);
                dmErrorProvider.SetError(txtLabelLength, string.Empty);
                dmErrorProvider.SetError(txtLabelHomeTop, string.Empty);
                dmErrorProvider.SetError(txtPageWidth, string.Empty);
                dmErrorProvider.SetError(txtLabelHomeLeft, string.Empty);
                dmErrorProvider.SetError(cmbPrintSpeed, string.Empty);
                dmErrorProvider.SetError(txtDarkness, string.Empty);
                dmErrorProvider.SetError(txtPollingInterval, string.Empty);
                this.lblErrorMsg.Text = string.Empty;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /**********************************************************************
        ** Function name	: LoadDeviceNames
        **
        ** Description		: This function loads the device names into the
        **                 drop down list
        **
        ** Parameters:
        **			IN  :  languageName.
        **
        **			OUT	:	None.
        **
        ** Return value		: None.
        **********************************************************************/
        private void LoadDeviceNames(string languageName)
        {
            // Fills cmbDeviceName with the models for one service object. Replace removes every
            // 'SO' in the name, not only a trailing one, so 'CPCLSO' is looked up as 'CPCL'. Null
            // entries in the returned array are skipped, and an exception is thrown again to the
            // caller.
            try
            {
                string[] strPrinterName = objReadPrinterNames.GetDeviceNamesForPrinters(languageName.Replace("SO",string.Empty));

                this.cmbDeviceName.Items.Clear();
                for (int i = 0; i < strPrinterName.Length; i++)
                {
                    if (strPrinterName[i] != null)
                    {
                        this.cmbDeviceName.Items.Add(strPrinterName[i]);
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        private void AddPrinter()
        {
            // Switches the form into add mode. It selects the first tab, sets the add captions,
            // empties the selected-printer list and logical name, and sets the Apply caption that
            // DoSave checks. btnApply and tbPOSPrinter's second button are disabled here, and a
            // completed add in DoSave enables the button again.
            try
            {

                this.tabctrlMain.SelectedIndex = 0;
                this.grpPOSDevice.Text = "Add Zebra OPOS Printer Information";
                this.grpConfigSettings.Text = "Add Configuration Settings Information";
                this.lstSelectedPrinter.Items.Clear();
                btnApply.Text = "Apply";
                general = true;
                btnApply.Enabled = false;
                this.tbPOSPrinter.Buttons[1].Enabled = false;
                this.txtLogicalName.Text = string.Empty;
                cmbDeviceName.Focus();
                // units keeps the unit text in effect when the add began.
                units = this.cmbUnits.Text.ToString().Trim();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Deletes the device named by the selected tree node after a Yes answer. PRINTMANAGER,
        /// compared ignoring case and spaces, is refused and the controls are disabled.
        /// DeleteDevice's result is passed to UpdatedTree where an insert passes the service object
        /// name, together with the Delete action.
        /// </summary>
        private void DeletePrinter()
        {
            string  result= string.Empty;
            try
            {
                deviceNameModifiable = tvListDevice.SelectedNode.Text;

                if (deviceNameModifiable.ToUpper().Trim() == "PRINTMANAGER".ToUpper().Trim())
                {
                    DisableControls();
                    btnApply.Enabled = false;
                    MessageBox.Show("PRINTMANAGER cannot be deleted", "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    DialogResult result1 = MessageBox.Show("Are you sure you want to delete '" + deviceNameModifiable + "' ?", "Zebra OPOS Device Manager " + version, MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question);

                    if (result1 == DialogResult.Yes)
                    {
                        result=objRALREVEXConfig.DeleteDevice(deviceNameModifiable);
                        UpdatedTree(result, deviceNameModifiable, "Delete", deviceName);
                        this.lblErrorMsg.Text = "Zebra OPOS Printer '" + deviceNameModifiable + "' deleted ";
                    }
                    else
                    {
                        return;
                    }

                }


                // Reached only after a confirmed delete, because both other branches return first.
                DeleteSubKey(deviceNameModifiable);
            }
            catch (Exception exp)
            {
                throw exp;
            }

        }

        /// <summary>
        /// Shows Add only on a node whose text equals a service object constant, Delete only on any
        /// other node below the root, and neither on the root or when nothing is selected.
        /// </summary>
        private void cntDropDownMenu_Popup(object sender, System.EventArgs e)
        {
            try
            {
                tvListDevice.MouseDown += new MouseEventHandler(tvListDevice_MouseDown);

                if (tvListDevice.SelectedNode != null)
                {
                    //To make the Delete and add enabled or disabled in the treeview
                    string nodeText = tvListDevice.SelectedNode.Text.ToString().Trim();
                    // The root is recognised by text, compared ignoring case and surrounding
                    // spaces.
                    if (tvListDevice.SelectedNode.Text.ToUpper().Trim() == "Zebra OPOS Printer".ToUpper().Trim())
                    {
                        mnuAdd.Visible = false;
                        mnuDelete.Visible = false;
                    }
                    else if ((nodeText == constZPLPrinter && tvListDevice.SelectedNode.Text != string.Empty)
                        || (nodeText == constCPCLPrinter && tvListDevice.SelectedNode.Text != string.Empty))
                    {
                        mnuAdd.Visible = true;
                        mnuAdd.Enabled = true;
                        mnuDelete.Visible = false;
                    }
                    else
                    {
                        mnuAdd.Visible = false;
                        mnuDelete.Visible = true;
                        mnuDelete.Enabled = true;
                    }
                }
                else
                {
                    mnuAdd.Visible = false;
                    mnuDelete.Visible = false;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets option controls for a printer language. For constZPLPrinter, mirror image is
        /// enabled and chkNotify is hidden and disabled. For constCPCLPrinter, mirror image is
        /// disabled and chkNotify is shown, and it is enabled only with a cutter checked, operation
        /// mode Tear Off and mode not Continuous. When those conditions fail its Enabled state is
        /// left as it was. Any other language matches no case and changes nothing.
        /// </summary>
        private void SetPrinterProperties(string printerLanguage)
        {
            try
            {
                switch (printerLanguage)
                {
                    case constZPLPrinter:
                        this.chkMirrorImage.Enabled = true;
                        this.chkEnableAuditLog.Enabled = true;
                        this.chkIsCutterEquipped.Enabled = true;
                        this.chkNotify.Visible = false;
                        chkNotify.Enabled = false;
                        cmbOperationMode.Enabled = true;
                        break;
                    case constCPCLPrinter:
                        this.chkMirrorImage.Enabled = false;
                        this.chkEnableAuditLog.Enabled = true;
                        this.chkIsCutterEquipped.Enabled = true;
                        this.chkNotify.Visible=true;
                        if (chkIsCutterEquipped.Checked
                            && cmbOperationMode.Text.ToUpper().Trim() == "Tear Off".ToUpper().Trim()
                            && cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
                        {
                            chkNotify.Enabled = true;
                        }
                        cmbOperationMode.Enabled = true;
                        break;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Applies a model choice. The model's printer language sets the option controls and
        /// becomes serviceObjectName. The handler then clears the error, hardware path and ID,
        /// removes a fourth tab page and unchecks the cutter box. With flagKiosk set it shows and
        /// resets the kiosk settings and enables btnNextConfig.
        /// </summary>
        private void cmbDeviceName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                string selectedModelName = cmbDeviceName.Text.ToString();
                // SetPrinterProperties runs before the cutter box is unchecked below, so its CPCL
                // test sees the cutter state from before this choice.
                this.SetPrinterProperties(objReadPrinterNames.GetPrinterLanguage(selectedModelName));
                serviceObjectName = objReadPrinterNames.GetPrinterLanguage(selectedModelName);
                this.dmErrorProvider.SetError(cmbDeviceName, string.Empty);
                this.lblErrorMsg.Text = string.Empty;
				hardwarePath = string.Empty;
                hardwareID = string.Empty;

                btnCancel.Enabled = true;

                if (tabctrlMain.TabPages.Count == 4)
                {
                    tabctrlMain.TabPages.RemoveAt(3);
                    tabctrlMain.Refresh();
                }

                this.btnNextConfig.Enabled = false;
                this.chkIsCutterEquipped.Enabled = true;
                this.chkIsCutterEquipped.Checked = false;
                if (flagKiosk)
                {
                    this.ShowKioskSettings();
                    ResetKioskProperties();
                    this.btnNextConfig.Enabled = true;
                }

                tabctrlMain.SelectedIndex = 0;

                cmbDeviceName.Focus();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager "+version,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public string MakeIPAddress(string IPAddressIn)
        {
            string IPAddress_Out = "";
            string[] IPSplit = IPAddressIn.Split('.');

            for (int i = 0; i < 4; i++)
            {
                if (IPSplit[i].Length == 3)
                {
                    IPAddress_Out += IPSplit[i];
                }
                else
                {
                    IPAddress_Out += IPSplit[i].PadLeft(3, '0');
                }
                if (i < 3)
                {
                    IPAddress_Out += ".";
                }
            }
            return IPAddress_Out;
        }

        /// <summary>
        /// Clears the marker on every key, then sets Invalid IP! when the key is not a digit,
        /// backspace or period. In the Keys enumeration, 48 to 57 are the top-row digit keys and 96
        /// to 105 the keypad digits. The key itself is not blocked; only the marker is set.
        /// </summary>
        private void IPAddress_key_enter(object sender, KeyEventArgs e)
        {
            this.btnCancel.Enabled = true;
            this.dmErrorProvider.SetError(mkdIPAddress, string.Empty);

            if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105))
            {
                if (e.KeyCode != Keys.Back && e.KeyCode != Keys.OemPeriod && e.KeyCode != Keys.Decimal)
                {
                    this.dmErrorProvider.SetError(mkdIPAddress, "Invalid IP!");
                }
            }
        }

        /// <summary>
        /// Uses the masked box's own type validation result. The return keeps a failed check from
        /// clearing the marker it has just set.
        /// </summary>
        private void IPAddress_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (!(e.IsValidInput))
            {
                this.dmErrorProvider.SetError(mkdIPAddress, "Invalid IP!");
                return;
            }
            this.dmErrorProvider.SetError(mkdIPAddress, string.Empty);
        }

        /// <summary>
        /// Empties only the port number, DNS name and friendly name; the IP box and the other
        /// fields keep their values.
        /// </summary>
        private void ClearPrinterInfo()
        {
            txtPortNumber.Text = string.Empty;
            txtDNSName.Text = string.Empty;
            txtFriendlyName.Text = string.Empty;
        }

        /// <summary>
        /// Searches discPrn for the printer whose address matches and copies its PORT_NUMBER and
        /// SYSTEM_NAME discovery entries into the form. If no printer matches, the fields stay as
        /// they were. A matching printer without either key throws KeyNotFoundException from the
        /// dictionary indexer.
        /// </summary>
        private void SetPrinterInfo(string ipAddress)
        {
            foreach(DalleNia.Discovery.DiscoveredPrinterNetwork printer in this.discPrn)
            {
                System.Collections.Generic.Dictionary<string, string> discoveryData = printer.DiscoveryDataMap;
                string address = printer.Address;
                // A printer matches when its address equals the given text, ignoring surrounding
                // spaces. The last printer that matches sets the fields.
                if (ipAddress.Trim() == address)
                {
                    txtPortNumber.Text = discoveryData["PORT_NUMBER"].ToString();
                    txtFriendlyName.Text = discoveryData["SYSTEM_NAME"].ToString();
                }
            }
        }
    }
}
