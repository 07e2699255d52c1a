/*
 * Checks the printer device form before a new device is applied or an existing one is updated. It
 * works through the logical name on the first tab, then the port settings on the second tab, then
 * label size, darkness, polling, speed and media settings on the third. A failing check returns
 * false at once, so only the first problem found is reported. Port settings are copied into form
 * fields such as portName, IPAddress and modelName before they are checked, so those fields keep
 * the typed values even when a later check fails. The Apply button's caption ("Apply" or
 * "Update"), together with the updateConfirmed and logicalNameChange flags, selects which name
 * rules apply. Once every check passes, the result comes from ValidateKioskProperties.
 */
#region Namespaces

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DeviceManager
{
    public partial class DeviceManager : Form
    {
        /// <summary>
        /// This method validates the device properties entered on the form
        /// </summary>
        private bool Validate(string serviceObjectName, string deviceName, string deviceNameModifiable)
        {
            // Text that does not parse as a number reaches Convert.ToDecimal, Convert.ToInt32 or
            // decimal.Parse. The FormatException this raises is not turned into a false result.
            // Examples are "abc" in a size field, or a lone "." in a field checked only in the
            // dots branch.
            try
            {
                // The logical name is checked first, and a whitespace-only name counts as empty.
                // Tab 0 is the page that holds the name box.
                if (txtLogicalName.Text.Trim().Length == 0)
                {
                    // Every failure branch in this method follows this pattern. It switches to the
                    // tab that holds the control, attaches the message to the control through the
                    // error provider, copies the same text into a status label, and moves focus to
                    // the control before returning false.
                    this.tabctrlMain.SelectedIndex = 0;
                    dmErrorProvider.SetError(txtLogicalName, "Enter Logical Device Name");
                    lblErrorMsg.Text = "Enter Logical Device Name";
                    txtLogicalName.Focus();
                    return false;
                }


                // The incoming deviceName argument is replaced by the text box value, untrimmed.
                // Every comparison below trims and upper-cases both sides, so surrounding spaces
                // and letter case do not affect the match.
                deviceName = txtLogicalName.Text;                

                // The "Apply" caption marks a device being added, as opposed to "Update" for an
                // existing one. The caption test ignores case and outer spaces.
                if (btnApply.Text.ToUpper().Trim() == "Apply".ToUpper().Trim())
                {
                    // A new device may not take a reserved name: any of the three literal strings
                    // or either printer-name constant. For example, "ZPL " trims and upper-cases
                    // to "ZPL", which equals "zpl" processed the same way, so it is refused.
                    if (deviceName.ToUpper().Trim() == "Zebra OPOS Printer".ToUpper().Trim() || deviceName.ToUpper().Trim() == "cpcl".ToUpper().Trim() || deviceName.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim() ||
                        deviceName.ToUpper().Trim() == "zpl".ToUpper().Trim() || deviceName.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim())
                    {
                        this.tabctrlMain.SelectedIndex = 0;
                        dmErrorProvider.SetError(txtLogicalName, "Logical device name cannot be assigned the service object name");
                        lblErrorMsg.Text = "Logical device name cannot be assigned the service object name";
                        txtLogicalName.Focus();
                        return false;
                    }
                }
                // A new device may not reuse any name for which IsAlreadyExists returns true. This
                // runs after the reserved-name test, so a name that is both reserved and existing
                // reports the reserved-name message.
                if (btnApply.Text.ToUpper().Trim() == "Apply".ToUpper().Trim() && (IsAlreadyExists(deviceName) == true))
                {
                    this.tabctrlMain.SelectedIndex = 0;
                    dmErrorProvider.SetError(txtLogicalName, "Logical device name already exists");
                    lblErrorMsg.Text = "Logical device name already exists";
                    txtLogicalName.Focus();
                    return false;
                }

                // In update mode, before the update is confirmed, the same reserved-name rule
                // applies to whatever name is in the box.
                if ((btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim()) && (updateConfirmed == false))
                {
                    if (deviceName.ToUpper().Trim() == "Zebra OPOS Printer".ToUpper().Trim() || deviceName.ToUpper().Trim() == "cpcl".ToUpper().Trim() || deviceName.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim() ||
                        deviceName.ToUpper().Trim() == "zpl".ToUpper().Trim() || deviceName.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim())
                    {
                        this.tabctrlMain.SelectedIndex = 0;
                        dmErrorProvider.SetError(txtLogicalName, "Logical device name cannot be assigned the service object name");
                        lblErrorMsg.Text = "Logical device name cannot be assigned the service object name";
                        txtLogicalName.Focus();
                        return false;
                    }
                }

                // Before confirmation, an existing name is refused only when it differs from
                // deviceNameModifiable, the name the device was loaded under, so keeping the
                // device's own name passes. This comparison is ordinal and case-sensitive:
                // "Printer1" against "printer1" counts as a change of name.
                if ((btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim()) && (updateConfirmed == false) && (IsAlreadyExists(deviceName) == true) && deviceNameModifiable != txtLogicalName.Text)
                {
                    this.tabctrlMain.SelectedIndex = 0;
                    dmErrorProvider.SetError(txtLogicalName, "Logical device name already exists");
                    lblErrorMsg.Text = "Logical device name already exists";
                    txtLogicalName.Focus();
                    return false;
                }

                // After the update is confirmed, the name is checked again only when
                // logicalNameChange is set. Otherwise an unchanged name skips both the
                // reserved-name and duplicate tests.
                if ((btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim()) && (updateConfirmed == true) && logicalNameChange == true)
                {
                    if (deviceName.ToUpper().Trim() == "Zebra OPOS Printer".ToUpper().Trim() || deviceName.ToUpper().Trim() == "cpcl".ToUpper().Trim() || deviceName.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim() ||
                        deviceName.ToUpper().Trim() == "zpl".ToUpper().Trim() || deviceName.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim())
                    {
                        this.tabctrlMain.SelectedIndex = 0;
                        dmErrorProvider.SetError(txtLogicalName, "Logical device name cannot be assigned the service object name");
                        lblErrorMsg.Text = "Logical device name cannot be assigned the service object name";
                        txtLogicalName.Focus();
                        return false;
                    }
                }

                // Once the update is confirmed and the name changed, any existing name is refused.
                // Unlike the unconfirmed case, there is no exception for deviceNameModifiable.
                if ((btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim()) && (updateConfirmed == true) && (logicalNameChange == true) && IsAlreadyExists(deviceName) == true)
                {
                    this.tabctrlMain.SelectedIndex = 0;
                    dmErrorProvider.SetError(txtLogicalName, "Logical device name already exists");
                    lblErrorMsg.Text = "Logical device name already exists";
                    txtLogicalName.Focus();
                    // Clearing logicalNameChange means the next call skips both confirmed-rename
                    // checks, unless other code sets the flag again.
                    logicalNameChange = false;
                    return false;
                }
                // Serial and Bluetooth ports share one group of settings controls. The port type
                // text is compared, case-insensitively, with the two constants.
                if (cmbPortType.Text.ToUpper().Trim() == constSerialPort.ToUpper().Trim() || cmbPortType.Text.ToUpper().Trim() == constBluetooth.ToUpper().Trim())
                {
                    // The settings are stored in fields before any of them is checked, so a
                    // failing check below still leaves the fields holding the user's current
                    // entries.
                    portName = cmbPortName.Text;
                    bitsPerSec = cmbBitsPerSec.Text;
                    dataBits = cmbDataBits.Text;
                    stopBit = cmbStopBits.Text;

                    // Parity is stored as its code 0-4 (None, Odd, Even, Mark, Space), the index in
                    // the parity box, as ParityValues reads it back.
                    parity = cmbParity.SelectedIndex.ToString();

                    flowControl = cmbFlowCtrl.Text;
                    // For these two port types, portType is the selected text. The USB branch
                    // below overwrites portType with the value saved in configuration instead.
                    portType = cmbPortType.Text;
                    modelName = cmbDeviceName.Text;

                    // The type text already matched a known type to enter this branch. This test
                    // additionally requires an item picked from the list, since a ComboBox's Text
                    // can hold a value while SelectedIndex is -1.
                    if (cmbPortType.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbPortType, "Select Port Type");
                        lblErrorMsg.Text = "Select Port Type";
                        cmbPortType.Focus();
                        return false;
                    }

                    // The port name is tested by its text rather than its selection, so any
                    // non-blank typed name is accepted.
                    if (portName.Trim().Length == 0)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbPortName, "Select Port Name");
                        lblErrorMsg.Text = "Select Port Name";
                        cmbPortName.Focus();
                        return false;
                    }

                    // The remaining settings must each be picked from their lists. They are tested
                    // in the order speed, data bits, stop bits, parity and flow control, and the
                    // first unset one is reported.
                    if (cmbBitsPerSec.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbBitsPerSec, "Select Bits Per Second");
                        lblErrorMsg.Text = "Select Bits Per Second";
                        cmbBitsPerSec.Focus();
                        return false;
                    }

                    if (cmbDataBits.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbDataBits, "Select Data Bits");
                        lblErrorMsg.Text = "Select Data Bits";
                        cmbDataBits.Focus();
                        return false;
                    }

                    if (cmbStopBits.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbStopBits, "Select Stop Bits");
                        lblErrorMsg.Text = "Select Stop Bits";
                        cmbStopBits.Focus();
                        return false;
                    }

                    // By the time this returns false, the parity field already holds "-1", copied
                    // from the unset index above.
                    if (cmbParity.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbParity, "Select Parity Bits");
                        lblErrorMsg.Text = "Select Parity Bits";
                        cmbParity.Focus();
                        return false;
                    }

                    // Flow control is the last serial setting checked. Once it passes, this branch
                    // raises no further errors.
                    if (cmbFlowCtrl.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbFlowCtrl, "Select Flow Control");
                        lblErrorMsg.Text = "Select Flow Control";
                        cmbFlowCtrl.Focus();
                        return false;
                    }
                }
                // An IP port needs either an address or a DNS name, and then a port number.
                if (cmbPortType.Text.ToUpper().Trim() == constIPPort.ToUpper().Trim())
                {
                    // The address is trimmed before it is stored. The DNS name is stored as typed
                    // and is passed to GetIPAddress in that form.
                    IPAddress = cmbIPAddress.Text.Trim();
                    dnsName = txtDNSName.Text;

                    // With no typed address, the DNS name box decides the outcome. If it is also
                    // blank, the user is asked for one of the two.
                    if (IPAddress == string.Empty)
                    {
                        if (IPAddress.Trim().Length == 0 && txtDNSName.Text.Trim().Length == 0)
                        {
                            this.tabctrlMain.SelectedIndex = 1;
                            dmErrorProvider.SetError(cmbIPAddress, "Enter IP Address or DNS Name");
                            lblErrorMsg.Text = "Enter IP Address or DNS Name";
                            cmbIPAddress.Focus();
                            return false;
                        }
                        else
                        {
                            // A DNS name is resolved through NetworkPrinterSearch.GetIPAddress,
                            // and an empty result is treated as an unresolvable name. A resolved
                            // address is stored in IPAddress and then goes through the same octet
                            // checks as a typed one.
                            NetworkPrinterSearch netPrinterSearch = new NetworkPrinterSearch();
                            IPAddress = netPrinterSearch.GetIPAddress(dnsName);
                            if (IPAddress == string.Empty)
                            {
                                this.tabctrlMain.SelectedIndex = 1;
                                dmErrorProvider.SetError(txtDNSName, "Please provide valid DNS Name");
                                lblErrorMsg.Text = "Please provide valid DNS Name";
                                txtDNSName.Focus();
                                return false;
                            }
                        }
                    }
                    // The model name is stored for the IP case, just as in the serial and parallel
                    // branches.
                    modelName = cmbDeviceName.Text;
                    portNumber = txtPortNumber.Text.Trim();

                    // As in the serial branch, the port type must also be selected from the list,
                    // not just match by text.
                    if (cmbPortType.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbPortType, "Select Port Type");
                        lblErrorMsg.Text = "Select Port Type";
                        cmbPortType.Focus();
                        return false;
                    }

                    // The address must split on '.' into exactly four parts. For example, "10.0.0"
                    // has three parts and "10.0.0.1.5" has five, so both fail here.
                    if (IPAddress != string.Empty)
                    {
                        string[] strIPAddressOctets = IPAddress.Split('.');
                        if (strIPAddressOctets.Length != 4)
                        {
                            this.tabctrlMain.SelectedIndex = 1;
                            dmErrorProvider.SetError(cmbIPAddress, "Invalid IP Address");
                            lblErrorMsg.Text = "Invalid IP Address";
                            cmbIPAddress.Focus();
                            return false;
                        }
                        // Any part longer than three characters fails before parsing, so "0001" is
                        // refused even though its value is 1.
                        for (int i = 0; i < strIPAddressOctets.Length; i++)
                        {
                            if (strIPAddressOctets[i].Length > 3)
                            {
                                this.tabctrlMain.SelectedIndex = 1;
                                dmErrorProvider.SetError(cmbIPAddress, "Invalid IP Address");
                                lblErrorMsg.Text = "Invalid IP Address";
                                cmbIPAddress.Focus();
                                return false;
                            }
                        }
                        for (int j = 0; j < strIPAddressOctets.Length; j++)
                        {
                            int octet;
                            if (!int.TryParse(strIPAddressOctets[j], out octet) || octet > 255)
                            {
                                this.tabctrlMain.SelectedIndex = 1;
                                dmErrorProvider.SetError(cmbIPAddress, "Invalid IP Address");
                                lblErrorMsg.Text = "Invalid IP Address";
                                cmbIPAddress.Focus();
                                return false;
                            }
                        }
                        // Only emptiness of the trimmed port number is tested here.
                        if (portNumber == string.Empty)
                        {
                            this.tabctrlMain.SelectedIndex = 1;
                            dmErrorProvider.SetError(txtPortNumber, "Enter Port Number");
                            lblErrorMsg.Text = "Enter Port Number";
                            txtPortNumber.Focus();
                            return false;
                        }
                    }
                }

                // A parallel port needs a port name picked from its list and an output buffer
                // size.
                if (cmbPortType.Text.ToUpper().Trim() == constParallel.ToUpper().Trim())
                {
                    modelName = cmbDeviceName.Text;
                    parPortName = cmbParallelPortName.Text;
                    parOutBufSize = txtParOutBufSize.Text;

                    if (cmbParallelPortName.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbParallelPortName, "Select Port Name");
                        lblErrorMsg.Text = "Select Port Name";
                        cmbParallelPortName.Focus();
                        return false;
                    }

                    // The buffer size must be non-blank before it is converted to a number below.
                    if (parOutBufSize.Trim().Length == 0)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(txtParOutBufSize, "Enter Output Buffer Size");
                        lblErrorMsg.Text = "Enter Output Buffer Size";
                        txtParOutBufSize.Focus();
                        return false;
                    }
                    // Convert.ToInt32 is applied to the untrimmed text. Values above 4096 fail
                    // (5000, for example), while 4096 itself passes.
                    if (Convert.ToInt32(this.txtParOutBufSize.Text) > 4096)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(txtParOutBufSize, "Output Buffer Size should not exceed '4096'");
                        lblErrorMsg.Text = "Output Buffer Size should not exceed '4096'";
                        txtParOutBufSize.Focus();
                        return false;
                    }

                    // In this branch the port type selection is checked after the parallel fields,
                    // whereas the serial branch checks it first.
                    if (cmbPortType.SelectedIndex == -1)
                    {
                        this.tabctrlMain.SelectedIndex = 1;
                        dmErrorProvider.SetError(cmbPortType, "Select Port Type");
                        lblErrorMsg.Text = "Select Port Type";
                        cmbPortType.Focus();
                        return false;
                    }
                }

                // A USB port is identified by a hardware path and ID obtained from a printer
                // search or from saved configuration, rather than by typed settings.
                if (cmbPortType.Text.ToUpper().Trim() == constUSB.ToUpper().Trim())
                {
                    modelName = cmbDeviceName.Text;
                    // portType is overwritten with the port type saved in configuration for the
                    // device's loaded name, so the code can tell whether the device was already on
                    // USB or is switching to it.
                    portType = objRALREVEXConfig.ReadProperty(deviceNameModifiable, constPortType);
                    // Declare the proper variables for Hardware path & assing portype is same or not
                    portType = objRALREVEXConfig.ReadProperty(deviceNameModifiable, constPortType);   
                    string savedPortType = string.Empty;                     
                    // Only the five known port types are copied. Any other saved value leaves
                    // savedPortType empty, so it can never match the selected type.
                    switch (portType)
                    {
                        case constBluetooth:
                            savedPortType = constBluetooth;
                            break;
                        case constIPPort:
                            savedPortType = constIPPort;
                            break;
                        case constParallel:
                            savedPortType = constParallel;
                            break;
                        case constSerialPort:
                            savedPortType = constSerialPort;
                            break;
                        case constUSB:
                            savedPortType = constUSB;
                            break;
                    }
                    // These locals receive the stored hardware path and ID, which are then copied
                    // into the hardwarePath and hardwareID fields.
                    string hardPath = string.Empty;
                    string hardwareId = string.Empty;
                    string selectedPortType = cmbPortType.Text.ToString();
                    // The saved and selected types match, which means the device was already
                    // configured for USB.
                    if (savedPortType.ToUpper().Trim() == selectedPortType.ToUpper().Trim())
                    {
                        // When an existing USB device is updated and usbFlag is false, its saved
                        // hardware path and ID are loaded from configuration. flagPressedEvent is
                        // also set, so the "Search Printer" demand below does not fire even if the
                        // loaded path is empty.
                        if (btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim())
                        {
                            if (cmbPortType.Text.ToUpper().Trim() == constUSB.ToUpper().Trim() && usbFlag == false)
                            {
                                hardPath = objRALREVEXConfig.GetHardwarePath(deviceNameModifiable);
                                hardwareId = objRALREVEXConfig.GetHardwareID(deviceNameModifiable);
                                hardwarePath = hardPath;
                                hardwareID = hardwareId;
                                flagPressedEvent = true;
                            }
                        }
                        // If an update changes the model, no search has been asked for yet, and
                        // the result list is empty, the user is asked to search once. Setting
                        // bAskForSearch lets the next call in the same state pass this test.
                        if (btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim() && modelName.ToUpper().Trim() != modelNameModifiable.ToUpper().Trim() && bAskForSearch==false && lstSelectedPrinter.Items.Count == 0)
                        {
                            this.tabctrlMain.SelectedIndex = 1;
                            dmErrorProvider.SetError(lstSelectedPrinter, "Please search the USB Printer");
                            lblErrorMsg.Text = "Please search the USB Printer";
                            lstSelectedPrinter.Focus();                          
                            bAskForSearch = true;
                            return false;
                        }
                    }
                    else
                    {
                        // The device is switching to USB from another port type. Clearing
                        // flagPressedEvent means a search is required unless a hardware path is
                        // already set.
                        flagPressedEvent = false;                    
                    }
                    // With no hardware path, this call fails unless a search is under way
                    // (usbSearching) or flagPressedEvent was set above.
                    if (hardwarePath.Trim().Length == 0)
                    {
                        if ((usbSearching == false) && flagPressedEvent == false)
                        {
                            this.tabctrlMain.SelectedIndex = 1;
                            dmErrorProvider.SetError(lstSelectedPrinter, "Search Printer");
                            lblErrorMsg.Text = "Search Printer";
                            lstSelectedPrinter.Focus();
                            return false;
                        }

                        // When search results are listed but none is selected, the user must pick
                        // one. An empty list skips this test.
                        if (lstSelectedPrinter.SelectedIndex == -1 && lstSelectedPrinter.Items.Count > 0)
                        {
                            this.tabctrlMain.SelectedIndex = 1;
                            dmErrorProvider.SetError(lstSelectedPrinter, "Select Printer");
                            lblErrorMsg.Text = "Select Printer";
                            lstSelectedPrinter.Focus();
                            return false;
                        }
                        // After the checks pass, the search flags are reset and the result list is
                        // cleared, so the next validation does not reuse this search.
                        usbSearching = false;
                        flagPressedEvent = false;
                        lstSelectedPrinter.Items.Clear();
                    }
                }
                else
                {
                    // Any port type other than USB clears the hardware path, the ID and
                    // flagPressedEvent, so no USB identity stays set for a non-USB device.
                    hardwarePath = string.Empty;
                    hardwareID = string.Empty;
                    flagPressedEvent = false;
                }
                // The printer model is on tab 0 but is checked here, after the port settings, so
                // errors on tab 1 are reported before a missing model.
                if (cmbDeviceName.SelectedIndex == -1)
                {
                    this.tabctrlMain.SelectedIndex = 0;
                    dmErrorProvider.SetError(cmbDeviceName, "Select Printer Model");
                    lblErrorMsg.Text = "Select Printer Model";
                    cmbDeviceName.Focus();
                    return false;
                }
                // The units index selects the limits for every size field below: index 0 is
                // centimetres (400), 1 is dots (32000), 2 is inches (160) and 3 is millimetres
                // (4000).
                if (this.cmbUnits.SelectedIndex == -1)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(cmbUnits, "Select Units");
                    lblErrorMsg.Text = "Select Units";
                    cmbUnits.Focus();
                    return false;
                }

                // The label width is required in every tracking mode.
                if (txtPageWidth.Text.Trim().Length == 0)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtPageWidth, "Enter Label Width");
                    lblErrorMsg.Text = "Enter Label Width";
                    txtPageWidth.Focus();
                    return false;
                }

                // A lone "." is rejected by the first test, and the short-circuit keeps it from
                // reaching Convert.ToDecimal, which cannot parse it. Zero and negative widths fail
                // too.
                if (txtPageWidth.Text == "." || Convert.ToDecimal(txtPageWidth.Text) <= 0)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtPageWidth, "Invalid Label Width");
                    lblErrorMsg.Text = "Invalid Label Width";
                    txtPageWidth.Focus();
                    return false;
                }

                // The upper limit depends on the chosen unit. For example, a width of 450 fails in
                // centimetres (over 400) but passes in millimetres (at most 4000).
                if (this.cmbUnits.SelectedIndex == 0)
                { /// Centimeter
                    if (txtPageWidth.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtPageWidth, "Invalid Label Width");
                        lblErrorMsg.Text = "Invalid Label Width";
                        txtPageWidth.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtPageWidth.Text) > 400)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtPageWidth, "Label Width should not exceed maximum limit of 400 cm");
                        lblErrorMsg.Text = "Label Width should not exceed maximum limit of 400 cm";
                        txtPageWidth.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 1)
                { //Dot
                    // The dots branch has no "." test; the value is compared directly against
                    // 32000.
                    if (Convert.ToDecimal(txtPageWidth.Text) > 32000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtPageWidth, "Label Width should not exceed maximum limit of 32000 dots");
                        lblErrorMsg.Text = "Label Width should not exceed maximum limit of 32000 dots";
                        txtPageWidth.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 2)
                { //Inch
                    if (txtPageWidth.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtPageWidth, "Invalid Label Width");
                        lblErrorMsg.Text = "Invalid Label Width";
                        txtPageWidth.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtPageWidth.Text) > 160)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtPageWidth, "Label Width should not exceed maximum limit of 160 inches");
                        lblErrorMsg.Text = "Label Width should not exceed maximum limit of 160 inches";
                        txtPageWidth.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 3)
                { //Milli Meter
                    if (txtPageWidth.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtPageWidth, "Invalid Label Width");
                        lblErrorMsg.Text = "Invalid Label Width";
                        txtPageWidth.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtPageWidth.Text) > 4000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtPageWidth, "Label Width should not exceed maximum limit of 4000 mm");
                        lblErrorMsg.Text = "Label Width should not exceed maximum limit of 4000 mm";
                        txtPageWidth.Focus();
                        return false;
                    }
                }
                // In any tracking mode other than "Continuous", the label length is required and
                // must be positive. Its messages are built from lblLength's current caption, so
                // they follow whatever that label shows.
                if (cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
                {
                    if (txtLabelLength.Text.Trim().Length == 0)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Enter " + lblLength.Text);
                        lblErrorMsg.Text = "Enter " + lblLength.Text;
                        txtLabelLength.Focus();
                        return false;
                    }
                    if (txtLabelLength.Text == "." || Convert.ToDecimal(txtLabelLength.Text) <= 0)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Invalid " + lblLength.Text);
                        lblErrorMsg.Text = "Invalid " + lblLength.Text;
                        txtLabelLength.Focus();
                        return false;
                    }

                }
                // An empty length skips the unit limits through the empty first branch, which
                // Continuous mode allows. A non-empty length is range-checked in every mode, using
                // the same per-unit limits as the width.
                if (txtLabelLength.Text.Trim().Length == 0)
                {
                }
                else if (this.cmbUnits.SelectedIndex == 0)
                { /// Centimeter
                    if (txtLabelLength.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Invalid " + lblLength.Text );
                        lblErrorMsg.Text = "Invalid " + lblLength.Text;
                        txtLabelLength.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelLength.Text) > 400)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Label Height/Max Print Area should not exceed maximum limit of 400 cm");
                        lblErrorMsg.Text = "Label Height/Max Print Area should not exceed maximum limit of 400 cm";
                        txtLabelLength.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 1)
                { //Dot
                    if (Convert.ToDecimal(txtLabelLength.Text) > 32000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Label Height/Max Print Area should not exceed maximum limit of 32000 dots");
                        lblErrorMsg.Text = "Label Height/Max Print Area should not exceed maximum limit of 32000 dots";
                        txtLabelLength.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 2)
                { //Inch
                    if (txtLabelLength.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength , "Invalid "+lblLength.Text);
                        lblErrorMsg.Text ="Invalid "+ lblLength.Text;
                        txtLabelLength.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelLength.Text) > 160)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Label Height/Max Print Area should not exceed maximum limit of 160 inches");
                        lblErrorMsg.Text = "Label Height/Max Print Area should not exceed maximum limit of 160 inches";
                        txtLabelLength.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 3)
                { //Milli Meter
                    if (txtLabelLength.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Invalid " + lblLength.Text );
                        lblErrorMsg.Text =  "Invalid "+             lblLength.Text;
                        txtLabelLength.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelLength.Text) > 4000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelLength, "Label Height/Max Print Area should not exceed maximum limit of 4000 mm");
                        lblErrorMsg.Text = "Label Height/Max Print Area should not exceed maximum limit of 4000 mm";
                        txtLabelLength.Focus();
                        return false;
                    }
                }

                // Darkness and polling interval must be non-blank before their range tests, which
                // call decimal.Parse on the text directly.
                if (txtDarkness.Text.Trim().Length == 0)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtDarkness, "Enter Darkness");
                    lblErrorMsg.Text = "Enter Darkness";
                    txtDarkness.Focus();
                    return false;
                }
                if (txtPollingInterval.Text.Trim().Length == 0)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtPollingInterval, "Enter Polling Interval");
                    lblErrorMsg.Text = "Enter Polling Interval";
                    txtPollingInterval.Focus();
                    return false;

                }

                // For the "CPCLSO" service object, darkness must lie between 0 and 3 inclusive, so
                // 3.5 fails and 3 passes. The service object name is compared ignoring case and
                // outer spaces.
                if (serviceObjectName.ToUpper().Trim() == "CPCLSO".ToUpper().Trim())
                {
                    //Check for the darkness whether the value is lying in the range
                    if (decimal.Parse(txtDarkness.Text) < 0M ||
                        decimal.Parse(txtDarkness.Text) > 3)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtDarkness, "Darkness range should be between " +
                            0M.ToString() + " and " + 3);
                        lblErrorMsg.Text = "Darkness range should be between " + 0M.ToString() + " and " + 3;
                        txtDarkness.Focus();
                        return false;
                    }
                    else
                    {
                        // When the value is in range, any earlier darkness error and status
                        // message are cleared, so an old message does not stay on screen.
                        dmErrorProvider.SetError(txtDarkness, string.Empty);
                        lblErrorMsg.Text = string.Empty;
                    }
                }
                else
                {
                    // For other service objects, the limits come from the darkness control's own
                    // Minimum and Maximum properties, and the message quotes those limits.
                    decimal minimum = txtDarkness.Minimum;
                    decimal maximum = txtDarkness.Maximum;
                    //Check for the darkness whether the value is lying in the range
                    if (decimal.Parse(txtDarkness.Text) < minimum ||
                        decimal.Parse(txtDarkness.Text) > maximum)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtDarkness, "Darkness range should be between " +
                            minimum.ToString() + " and " + maximum.ToString());
                        lblErrorMsg.Text = "Darkness range should be between " + minimum.ToString() + " and " + maximum.ToString();
                        txtDarkness.Focus();
                        return false;
                    }
                    else
                    {
                        dmErrorProvider.SetError(txtDarkness, string.Empty);
                        lblErrorMsg.Text = string.Empty;
                    }
                }

                // The polling interval range also comes from its control's Minimum and Maximum.
                // Its messages go to lblErrorMsg1, a second status label, which a passing value
                // clears.
                decimal minimum1 = txtPollingInterval.Minimum;
                decimal maximum1 = txtPollingInterval.Maximum;
                //Check for the polling interval whether the value is lying in the range
                if (decimal.Parse(txtPollingInterval.Text) < minimum1 ||
                    decimal.Parse(txtPollingInterval.Text) > maximum1)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtPollingInterval, "Polling Interval range should be between " +
                        minimum1.ToString() + " and " + maximum1.ToString());
                    lblErrorMsg1.Text = "Polling Interval range should be between " + minimum1.ToString() + " and " + maximum1.ToString(); ;
                    txtPollingInterval.Focus();
                    return false;
                }
                else
                {
                    dmErrorProvider.SetError(txtPollingInterval, string.Empty);
                    lblErrorMsg1.Text = string.Empty;
                }
                // The print speed must be picked from its list for every service object.
                if (cmbPrintSpeed.SelectedIndex == -1)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(cmbPrintSpeed, "Select Print Speed.");
                    lblErrorMsg.Text = "Select Print Speed.";
                    cmbPrintSpeed.Focus();
                    return false;
                }

                // For "ZPLSO" (compared ignoring case), the mirror and cutter check boxes are
                // turned into "On"/"Off" and "Yes"/"No" strings in fields. The notify box's
                // visibility also changes, so validation has visible side effects on the form.
                if (serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim())
                {
                    if (chkMirrorImage.Checked == false)
                        mirrorImage = "Off";
                    else
                        mirrorImage = "On";

                    if (chkIsCutterEquipped.Checked == false)
                    {
                        // Without a cutter, the notify option is hidden and disabled, and
                        // notifyTearOff is set to "No".
                        isCutterEquipped = "No";
                        chkNotify.Visible = false;
                        chkNotify.Enabled = false;
                        notifyTearOff = "No";
                    }
                    else if (chkIsCutterEquipped.Checked == true)
                    {
                        isCutterEquipped = "Yes";
                        // With a cutter and the exact-case name "ZPLSO", the notify option is
                        // likewise hidden and disabled, and notifyTearOff is set to "No".
                        if (serviceObjectName == "ZPLSO")
                        {
                            chkNotify.Enabled = false;
                            chkNotify.Visible = false;
                            notifyTearOff = "No";
                        }
                        else if (serviceObjectName.ToUpper().Trim() == "CPCLSO".ToUpper().Trim())
                            if (cmbOperationMode.Text.ToUpper().Trim() == "Tear Off".ToUpper().Trim() && cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
                            {
                                chkNotify.Visible = true;
                                chkNotify.Enabled = true;
                            }

                    }

                    // The operation mode is required only in this branch. It is checked by its
                    // trimmed text, not by its selection.
                    if (cmbOperationMode.Text.Trim().Length == 0)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(cmbOperationMode, "Select Operation Mode");
                        lblErrorMsg.Text = "Select Operation Mode";
                        cmbOperationMode.Focus();
                        return false;
                    }
                }

                // The left label home is required in every tracking mode and then checked against
                // the same per-unit limits as the width.
                if (txtLabelHomeLeft.Text.Trim().Length == 0)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtLabelHomeLeft, "Enter Label Home (Left)");
                    lblErrorMsg.Text = "Enter Label Home (Left)";
                    txtLabelHomeLeft.Focus();
                    return false;
                }

                if (this.cmbUnits.SelectedIndex == 0)
                { /// Centimeter
                    if (txtLabelHomeLeft.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Invalid Label Home (Left)");
                        lblErrorMsg.Text = "Invalid Label Home (Left)";
                        txtLabelHomeLeft.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelHomeLeft.Text) > 400)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Label Home (Left) should not exceed maximum limit of 400 cm");
                        lblErrorMsg.Text = "Label Home (Left) should not exceed maximum limit of 400 cm";
                        txtLabelHomeLeft.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 1)
                { //Dot
                    if (Convert.ToDecimal(txtLabelHomeLeft.Text) > 32000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Label Home (Left) should not exceed maximum limit of 32000 dots");
                        lblErrorMsg.Text = "Label Home (Left) should not exceed maximum limit of 32000 dots";
                        txtLabelHomeLeft.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 2)
                { //Inch
                    if (txtLabelHomeLeft.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Invalid Label Home (Left)");
                        lblErrorMsg.Text = "Invalid Label Home (Left)";
                        txtLabelHomeLeft.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelHomeLeft.Text) > 160)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Label Home (Left) should not exceed maximum limit of 160 inches");
                        lblErrorMsg.Text = "Label Home (Left) should not exceed maximum limit of 160 inches";
                        txtLabelHomeLeft.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 3)
                { //Milli Meter
                    if (txtLabelHomeLeft.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Invalid Label Home (Left)");
                        lblErrorMsg.Text = "Invalid Label Home (Left)";
                        txtLabelHomeLeft.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelHomeLeft.Text) > 4000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Label Home (Left) should not exceed maximum limit of 4000 mm");
                        lblErrorMsg.Text = "Label Home (Left) should not exceed maximum limit of 4000 mm";
                        txtLabelHomeLeft.Focus();
                        return false;
                    }
                }

                // The left home may not exceed the label width, but equal values pass: with a
                // width of 4, a left home of 4 passes and 4.5 fails. Both values have already
                // passed their own checks.
                if (Convert.ToDecimal(txtLabelHomeLeft.Text) > Convert.ToDecimal(txtPageWidth.Text))
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtLabelHomeLeft, "Label Home (Left) should be less than Label Width");
                    lblErrorMsg.Text = "Label Home (Left) should be less than Label Width";
                    txtLabelHomeLeft.Focus();
                    return false;
                }
                // The top label home is required except in "Continuous" mode.
                if (cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim() && txtLabelHomeTop.Text.Trim().Length == 0)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtLabelHomeTop, "Enter Label Home (Top)");
                    lblErrorMsg.Text = "Enter Label Home (Top)";
                    txtLabelHomeTop.Focus();
                    return false;
                }

                // An empty top home skips the unit limits. A non-empty one is range-checked in
                // every mode.
                if (txtLabelHomeTop.Text.Trim().Length == 0)
                {
                }
                else if (this.cmbUnits.SelectedIndex == 0)
                { /// Centimeter
                    if (txtLabelHomeTop.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Invalid Label Home (Top)");
                        lblErrorMsg.Text = "Invalid Label Home (Top)";
                        txtLabelHomeTop.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelHomeTop.Text) > 400)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Label Home (Top) should not exceed maximum limit of 400 cm");
                        lblErrorMsg.Text = "Label Home (Top) should not exceed maximum limit of 400 cm";
                        txtLabelHomeTop.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 1)
                { //Dot
                    if (Convert.ToDecimal(txtLabelHomeTop.Text) > 32000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Label Home (Top) should not exceed maximum limit of 32000 dots");
                        lblErrorMsg.Text = "Label Home (Top) should not exceed maximum limit of 32000 dots";
                        txtLabelHomeTop.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 2)
                { //Inch
                    if (txtLabelHomeTop.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Invalid Label Home (Top)");
                        lblErrorMsg.Text = "Invalid Label Home (Top)";
                        txtLabelHomeTop.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelHomeTop.Text) > 160)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Label Home (Top) should not exceed maximum limit of 160 inches");
                        lblErrorMsg.Text = "Label Home (Top) should not exceed maximum limit of 160 inches";
                        txtLabelHomeTop.Focus();
                        return false;
                    }
                }
                else if (this.cmbUnits.SelectedIndex == 3)
                { //Milli Meter
                    if (txtLabelHomeTop.Text == ".")
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Invalid Label Home (Top)");
                        lblErrorMsg.Text = "Invalid Label Home (Top)";
                        txtLabelHomeTop.Focus();
                        return false;
                    }
                    else if (Convert.ToDecimal(txtLabelHomeTop.Text) > 4000)
                    {
                        this.tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Label Home (Top) should not exceed maximum limit of 4000 mm");
                        lblErrorMsg.Text = "Label Home (Top) should not exceed maximum limit of 4000 mm";
                        txtLabelHomeTop.Focus();
                        return false;
                    }
                }

                // Outside Continuous mode, the top home may not exceed the label length, and equal
                // values pass. The short-circuit means that in Continuous mode neither field is
                // converted, so either may be blank.
                if (cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim() && Convert.ToDecimal(txtLabelHomeTop.Text) > Convert.ToDecimal(txtLabelLength.Text))
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtLabelHomeTop, "Label Home (Top) should be less than Label Height/Max Print Area");
                    lblErrorMsg.Text = "Label Home (Top) should be less than Label Height/Max Print Area";
                    txtLabelHomeTop.Focus();
                    return false;
                }

                // The media type must be picked from its list.
                if (this.cmbMediaType.SelectedIndex == -1)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(cmbMediaType, "Select Media Type");
                    lblErrorMsg.Text = "Select Media Type";
                    cmbMediaType.Focus();
                    return false;
                }

                // The tracking mode's selection is checked only here, although its text has
                // already decided the Continuous-mode rules above.
                if (this.cmbMode.SelectedIndex == -1)
                {
                    this.tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(cmbMode, "Select Tracking Mode");
                    lblErrorMsg.Text = "Select Tracking Mode";
                    cmbMode.Focus();
                    return false;
                }
               // The method returns true only when every check above passes and
               // ValidateKioskProperties also returns true.
               return ValidateKioskProperties();
            }
            catch (Exception e)
            {
                // The caught exception is thrown again, so callers must handle exceptions as well
                // as a false result.
                throw e;
            }
        }

#region properties
#endregion properties
    }
}
