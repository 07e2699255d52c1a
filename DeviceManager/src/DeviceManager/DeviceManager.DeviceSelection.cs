/*
 * Fills and saves the printer configuration form for whichever node is selected in the device
 * tree. tvListDevice_AfterSelect resets the form and calls LoadXMLConfigurationValues, which uses
 * the node text as a logical name, reads that entry's properties through objRALREVEXConfig, shows
 * the group box for its port type and converts stored label sizes into the selected units.
 * Category nodes get cleared, disabled fields and no reads, ready for adding a device.
 * USBPrinterSearch fills hardwarePathArray and hardwareIDArray for the chosen model. UpdateValues
 * deletes the entry named by deviceNameModifiable and writes the form back, so that field,
 * deviceName and serviceObjectName must already be set, as SetSOName does from previousLogicalName
 * and the model list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace DeviceManager
{
    public partial class DeviceManager : System.Windows.Forms.Form
    {
        #region "Device Manager Form initialization"
        /// <summary>
        /// Clear the values in the entry fields on the form.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                // Requires a selected node: with none, reading Text throws, and the catch passes
                // the exception on to the caller. Only the three category nodes reset the model
                // combo.
                if ((tvListDevice.SelectedNode.Text == "Zebra OPOS Printer") || (tvListDevice.SelectedNode.Text == constZPLPrinter) || (tvListDevice.SelectedNode.Text == constCPCLPrinter))
                {
                    cmbDeviceName.SelectedIndex = -1;
                }
                txtLogicalName.Text = string.Empty;
                cmbIPAddress.Text = string.Empty;
                mkdIPAddress.Text = string.Empty;
                cmbPortType.SelectedIndex = -1;
                cmbPortName.SelectedIndex = -1;
                cmbBitsPerSec.SelectedIndex = -1;
                cmbDataBits.SelectedIndex = -1;
                cmbStopBits.SelectedIndex = -1;
                cmbParity.SelectedIndex = -1;
                cmbFlowCtrl.SelectedIndex = -1;
                txtPortNumber.Text = string.Empty;
                txtDNSName.Text = string.Empty;
                txtParOutBufSize.Text = string.Empty;
                cmbParallelPortName.SelectedIndex = -1;
                cmbUnits.SelectedIndex = -1;
                txtLabelLength.Text = string.Empty;
                txtPageWidth.Text = string.Empty;
                // Darkness and polling interval are set through Value rather than Text, and they
                // reset to different values: 0 and 1.
                txtDarkness.Value = 0;
                txtPollingInterval.Value = 1;
                cmbPrintSpeed.SelectedIndex = -1;
                txtLabelHomeLeft.Text = string.Empty;
                txtLabelHomeTop.Text = string.Empty;
                cmbMediaType.SelectedIndex = -1;
                cmbMode.SelectedIndex = -1;
                cmbOperationMode.SelectedIndex = -1;
                chkMirrorImage.Checked = false;
                chkIsCutterEquipped.Checked = false;
                chkEnableAuditLog.Checked = false;
                chkNotify.Checked = false;
                // "Cutter" is taken out of the operation-mode choices on every clear. Remove does
                // nothing when the item is already absent, so repeated clears do not fail.
                cmbOperationMode.Items.Remove("Cutter");
            }
            catch (System.Exception ex)
            {
                // Failures reach LoadXMLConfigurationValues, which passes them on to
                // tvListDevice_AfterSelect. That handler shows them in a message box.
                throw ex;
            }
        }

        /// <summary>
        /// below function is called when the user selects a device from the device tree
        /// get the properties from RALREVEX Printer file & update the configuration values
        /// in the check boxes, combo boxes & check boxes
        /// </summary>

        private void tvListDevice_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            grpFontInfo.SendToBack();
            lblErrorMsg.Text = string.Empty;
            // Both headers start as "Modify". LoadXMLConfigurationValues switches them to "Add"
            // for category nodes and for the PRINTMANAGER node.
            grpPOSDevice.Text = "Modify Zebra OPOS Printer Information";
            grpConfigSettings.Text = "Modify Configuration Settings Information";

            try
            {
                tabctrlMain.SelectedIndex = 0;
                flagPressed = false;
                // usbFlag tells of a USB search made for the device now selected.
                usbFlag = false;
                // Any field left by the previous selection is overwritten here only where the new
                // entry supplies a value. Category nodes are the exception: they clear everything.
                LoadXMLConfigurationValues();
                // previousLogicalName must be captured after loading, because it takes the logical name that
                // loading sets. SetSOName and UpdateValues later use it as the old name.
                previousLogicalName = txtLogicalName.Text;
                btnCancel.Enabled = false;
                // OperationMode is set by the load above, so this test must come after it. When
                // the mode is not kiosk (case-insensitive), the fourth tab is removed. Nothing in
                // this handler adds it back.
                if (((OperationMode.ToUpper() != operationKiosk.ToUpper()) && (tabctrlMain.TabPages.Count == 4)))
                {
                    tabctrlMain.TabPages.RemoveAt(3);
                }
                tabctrlMain.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                // A failed load leaves the form partly filled and shows the message. The selection
                // itself stays.
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block records the node even when loading threw, so
                // previousSelectedNode always follows the tree.
                previousSelectedNode = e.Node;
            }

        }

        /// <summary>
        /// This function is used to update the configuration values which will be selected from device to tool ui
        /// </summary>
        private void LoadXMLConfigurationValues()
        {
            try
            {
                string logicalName = string.Empty;
                // The Update button and the toolbar button start enabled. The category branch
                // below disables them again.
                tbPOSPrinter.Buttons[1].Enabled = true;
                btnApply.Text = "Update";
                btnApply.Enabled = true;
                // With no selected node, the method returns with only these defaults applied.
                if ((tvListDevice.SelectedNode == null)) { return; }
                // Node text is matched trimmed and case-insensitively against the generic printer
                // category, constZPLPrinter and constCPCLPrinter.
                if ((tvListDevice.SelectedNode.Text.ToUpper().Trim()) == ("Zebra OPOS Printer".ToUpper().Trim()) || (tvListDevice.SelectedNode.Text.ToUpper().Trim()) == constZPLPrinter.ToUpper().Trim() || (tvListDevice.SelectedNode.Text.ToUpper().Trim()) == constCPCLPrinter.ToUpper().Trim())
                {
                    ClearFields();
                    grpPOSDevice.Text = "Add Zebra OPOS Printer Information";
                    grpConfigSettings.Text = "Add Configuration Settings Information";
                    DisableControls();
                    btnApply.Enabled = false;
                    btnCancel.Enabled = false;
                    tbPOSPrinter.Buttons[1].Enabled = false;
                    // The notify checkbox is shown only under the CPCL category node.
                    if ((tvListDevice.SelectedNode.Text.ToUpper().Trim()) == constCPCLPrinter.ToUpper().Trim())
                    {
                        chkNotify.Visible = true;
                    }
                    else
                    {
                        chkNotify.Visible = false;
                    }
                    // Category nodes have no entry in the configuration, so the method returns
                    // before any property is read.
                    return;
                }
                else
                {
                    tbPOSPrinter.Buttons[1].Enabled = true;
                    EnableControls();
                }
                // The node text becomes the logical name, which is the key for every ReadProperty
                // call that follows.
                txtLogicalName.Text = tvListDevice.SelectedNode.Text;
                // The PRINTMANAGER node gets the "Add" headers and disabled controls. Unlike a
                // category node, it still goes on to read its properties below.
                if ((txtLogicalName.Text.ToUpper().Trim()) == "PRINTMANAGER".ToUpper().Trim())
                {
                    grpPOSDevice.Text = "Add Zebra OPOS Printer Information";
                    grpConfigSettings.Text = "Add Configuration Settings Information";
                    DisableControls();
                    btnApply.Enabled = false;
                }
                if ((loadOccurred == 1))
                {
                    loadOccurred = 0;
                }
                logicalName = txtLogicalName.Text.Trim();
                // Port type decides which group box is shown, compared trimmed and
                // case-insensitively. A value that matches no branch changes no group box
                // visibility and fills no port fields, but the common label properties are still
                // read.
                portType = objRALREVEXConfig.ReadProperty(logicalName, constPortType);
                //For COM port
                if ((portType.ToUpper().Trim()) == constSerialPort.ToUpper().Trim())
                {
                    grpSerial.Visible = true;
                    grpIP.Visible = false;
                    grpSerial.Text = "Serial Configuration";
                    string modelName = string.Empty;
                    string portNameTemp = string.Empty;
                    string baudRate = string.Empty;
                    string dataBit = string.Empty;
                    string parity = string.Empty;
                    string flowControl = string.Empty;

                    modelName = objRALREVEXConfig.ReadProperty(logicalName, constModelName);
                    // The model list is loaded before cmbDeviceName.Text is set, so the stored
                    // model can match an item in the combo.
                    string objName = objReadPrinterNames.GetServiceObjectName(modelName);
                    LoadDeviceNames(objName);
                    cmbDeviceName.Text = modelName;
                    portType = objRALREVEXConfig.ReadProperty(logicalName, constPortType);
                    cmbPortType.Text = portType;
                    portNameTemp = objRALREVEXConfig.ReadProperty(logicalName, constPortName);
                    stopBit = objRALREVEXConfig.ReadProperty(logicalName, constStopBits);
                    dataBit = objRALREVEXConfig.ReadProperty(logicalName, constDataBits);
                    parity = objRALREVEXConfig.ReadProperty(logicalName, constParity);
                    flowControl = objRALREVEXConfig.ReadProperty(logicalName, constFlowControl);
                    baudRate = objRALREVEXConfig.ReadProperty(logicalName, constBaudRate);
                    cmbPortName.Text = portNameTemp;
                    cmbBitsPerSec.Text = baudRate;
                    cmbDataBits.Text = dataBit;
                    cmbStopBits.Text = stopBit;
                    ParityValues(parity);
                    FlowControlValues(flowControl);
                    cmbPortType.Text = portType;
                }
                //For Bluetooth serial
                else if ((portType.ToUpper().Trim()) == constBluetooth.ToUpper().Trim())
                {
                    grpSerial.Visible = true;
                    grpIP.Visible = false;
                    // A Bluetooth entry reuses the serial group box and the serial settings. Only
                    // the group title differs.
                    grpSerial.Text = "Bluetooth Configuration";
                    string modelName = string.Empty;
                    string portNameTemp = string.Empty;
                    string baudRate = string.Empty;
                    string dataBit = string.Empty;
                    string parity = string.Empty;
                    string flowControl = string.Empty;
                    modelName = objRALREVEXConfig.ReadProperty(logicalName, constModelName);
                    string objName = objReadPrinterNames.GetServiceObjectName(modelName);
                    LoadDeviceNames(objName);
                    cmbDeviceName.Text = modelName;
                    portType = objRALREVEXConfig.ReadProperty(logicalName, constPortType);
                    cmbPortType.Text = portType;
                    portNameTemp = objRALREVEXConfig.ReadProperty(logicalName, constPortName);
                    stopBit = objRALREVEXConfig.ReadProperty(logicalName, constStopBits);
                    dataBit = objRALREVEXConfig.ReadProperty(logicalName, constDataBits);
                    parity = objRALREVEXConfig.ReadProperty(logicalName, constParity);
                    flowControl = objRALREVEXConfig.ReadProperty(logicalName, constFlowControl);
                    baudRate = objRALREVEXConfig.ReadProperty(logicalName, constBaudRate);
                    cmbPortName.Text = portNameTemp;
                    cmbBitsPerSec.Text = baudRate;
                    cmbDataBits.Text = dataBit;
                    cmbStopBits.Text = stopBit;
                    ParityValues(parity);
                    FlowControlValues(flowControl);
                }

                //For IP
                else if ((portType.ToUpper().Trim()) == constIPPort.ToUpper().Trim())
                {
                    grpIP.Visible = true;
                    grpSerial.Visible = false;
                    grpUSBConfiguaration.Visible = false;
                    string modelName = string.Empty;
                    string portNameTemp = string.Empty;
                    string strPortNumber = string.Empty;
                    string dnsName = string.Empty;
                    modelName = objRALREVEXConfig.ReadProperty(logicalName, constModelName);
                    string objName = objReadPrinterNames.GetServiceObjectName(modelName);
                    LoadDeviceNames(objName);
                    cmbDeviceName.Text = modelName;

                    cmbPortType.Text = portType;

                    // For IP, the port-name property holds the address. cmbIPAddress keeps the raw
                    // text, and the masked box gets it through MakeIPAddress.
                    portNameTemp = objRALREVEXConfig.ReadProperty(logicalName, constPortName);
                    strPortNumber = objRALREVEXConfig.ReadProperty(logicalName, constPortNumber);
                    dnsName = objRALREVEXConfig.ReadProperty(logicalName, constDNSName);
                    cmbIPAddress.Text = portNameTemp;
                    mkdIPAddress.Text = MakeIPAddress(portNameTemp);
                    txtPortNumber.Text = strPortNumber;
                    txtDNSName.Text = dnsName;
                }
                //For Parallel Port
                else if ((portType.ToUpper().Trim()) == constParallel.ToUpper().Trim())
                {
                    grpIP.Visible = false;
                    grpSerial.Visible = false;
                    grpUSBConfiguaration.Visible = false;
                    grpParallel.Visible = true;

                    string modelName = string.Empty;
                    string portNameTemp = string.Empty;
                    modelName = objRALREVEXConfig.ReadProperty(logicalName, constModelName);
                    string objName = objReadPrinterNames.GetServiceObjectName(modelName);
                    LoadDeviceNames(objName);
                    cmbDeviceName.Text = modelName;
                    portType = objRALREVEXConfig.ReadProperty(logicalName, constPortType);
                    cmbPortType.Text = portType;
                    objRALREVEXConfig.ReadProperty(logicalName, constPortName);
                    parOutBufSize = objRALREVEXConfig.ReadProperty(logicalName, constParOutBufSize);
                    portNameTemp = objRALREVEXConfig.ReadProperty(logicalName, constPortName);
                    // Colons are stripped for display. For example, a stored "LPT1:" is shown as
                    // "LPT1".
                    cmbParallelPortName.Text = (portNameTemp.Replace(":", string.Empty));
                    txtParOutBufSize.Text = parOutBufSize;
                }
                //For USB
                else if (portType.ToUpper().Trim() == constUSB.ToUpper().Trim())
                {
                    grpUSBConfiguaration.Visible = true;
                    grpSerial.Visible = false;
                    grpIP.Visible = false;
                    grpParallel.Visible = false;
                    objRALREVEXConfig.GetHardwarePath(logicalName);
                    objRALREVEXConfig.GetHardwareID(logicalName);
                    string modelName = string.Empty;
                    string phyPath = string.Empty;
                    modelName = objRALREVEXConfig.ReadProperty(logicalName, constModelName);
                    // The USB physical path is stored under constUSBListBox. It becomes the only
                    // entry in lstSelectedPrinter.
                    phyPath = objRALREVEXConfig.ReadProperty(logicalName, constUSBListBox);
                    string objName = objReadPrinterNames.GetServiceObjectName(modelName);
                    LoadDeviceNames(objName);
                    cmbDeviceName.Text = modelName;
                    cmbPortType.Text = portType;
                    lstSelectedPrinter.Items.Clear();
                    lstSelectedPrinter.Items.Add(phyPath);
                }
                // Label length, page width and the home offsets are read as stored. They are
                // converted for display below according to units.
                units = objRALREVEXConfig.ReadProperty(logicalName, constUnits);
                labelLength = objRALREVEXConfig.ReadProperty(logicalName, constLabelLength);
                pageWidth = objRALREVEXConfig.ReadProperty(logicalName, constPageWidth);
                darkness = objRALREVEXConfig.ReadProperty(logicalName, constDarkness);
                pollingInterval = objRALREVEXConfig.ReadProperty(logicalName, constPollingInterval);
                enableAuditLog = objRALREVEXConfig.ReadProperty(logicalName, constEnableAuditLog);
                printspeed = objRALREVEXConfig.ReadProperty(logicalName, constPrintSpeed);
                lHomeLeft = objRALREVEXConfig.ReadProperty(logicalName, constLabelHomeLeft);
                lHomeTop = objRALREVEXConfig.ReadProperty(logicalName, constLabelHomeTop);
                txtLabelLength.Text = labelLength;
                txtPageWidth.Text = pageWidth;
                txtLabelHomeLeft.Text = lHomeLeft;
                txtLabelHomeTop.Text = lHomeTop;

                // Only the exact-case strings "Cm", "Dots", "Inches" and "Mm" pick an index. Any
                // other value leaves cmbUnits at its previous index.
                switch (units)
                {
                    case "Cm":
                        cmbUnits.SelectedIndex = 0;
                        break;
                    case "Dots":
                        cmbUnits.SelectedIndex = 1;
                        break;
                    case "Inches":
                        cmbUnits.SelectedIndex = 2;
                        break;
                    case "Mm":
                        cmbUnits.SelectedIndex = 3;
                        break;
                }

                // cmbUnits has no selected item when ClearFields set the index to -1 for a
                // category node and the stored units matched no item; this is then empty.
                string lengthUnits = Convert.ToString(cmbUnits.SelectedItem).Trim();

                // The stored values are divided by a fixed divisor per unit. A stored 400 shows as
                // 5 for Cm (400/80), 400 for Dots, 2 for Inches (400/200) and 50 for Mm (400/8).
                // With no index selected, the raw values stay. Convert.ToDecimal throws
                // FormatException on empty or non-numeric text.
                switch (cmbUnits.SelectedIndex)
                {
                    case 0:
                        txtLabelLength.Text = (Convert.ToString((Convert.ToDecimal(labelLength) / 80)));
                        txtPageWidth.Text = Convert.ToString((Convert.ToDecimal(pageWidth) / 80));
                        txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(lHomeLeft) / 80);
                        txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(lHomeTop) / 80);
                        break;
                    case 1:
                        txtLabelLength.Text = Convert.ToString((Convert.ToDecimal(labelLength) / 1));
                        txtPageWidth.Text = Convert.ToString((Convert.ToDecimal(pageWidth) / 1));
                        txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(lHomeLeft) / 1);
                        txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(lHomeTop) / 1);
                        break;
                    case 2:
                        txtLabelLength.Text = Convert.ToString((Convert.ToDecimal(labelLength) / 200));
                        txtPageWidth.Text = Convert.ToString((Convert.ToDecimal(pageWidth) / 200));
                        txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(lHomeLeft) / 200);
                        txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(lHomeTop) / 200);
                        break;
                    case 3:
                        txtLabelLength.Text = Convert.ToString((Convert.ToDecimal(labelLength) / 8));
                        txtPageWidth.Text = Convert.ToString((Convert.ToDecimal(pageWidth) / 8));
                        txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(lHomeLeft) / 8);
                        txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(lHomeTop) / 8);
                        break;
                }
                // From here on, these fields hold the displayed, converted values, not the stored
                // ones.
                labelLength = txtLabelLength.Text.ToString();
                pageWidth = txtPageWidth.Text.ToString();
                lHomeLeft = txtLabelHomeLeft.Text.ToString();
                lHomeTop = txtLabelHomeTop.Text.ToString();
                // The service object name stored for the entry picks the ZPLSO branch or the other
                // branch.
                serviceObjectName = objRALREVEXConfig.ReadServiceObjectName(logicalName);

                if ((serviceObjectName.ToUpper().Trim()) == ("ZPLSO".ToUpper().Trim()))
                {
                    orientation = objRALREVEXConfig.ReadProperty(logicalName, constOrientation);
                    mirrorImage = objRALREVEXConfig.ReadProperty(logicalName, constMirrorImage);
                    isCutterEquipped = objRALREVEXConfig.ReadProperty(logicalName, constIsCutterEquipped);
                    enableAuditLog = objRALREVEXConfig.ReadProperty(logicalName, constEnableAuditLog);
                    trackingMode = objRALREVEXConfig.ReadProperty(logicalName, constTrackingMode);
                    OperationMode = objRALREVEXConfig.ReadProperty(logicalName, constOperationMode);
                    printspeed = objRALREVEXConfig.ReadProperty(logicalName, constPrintSpeed);
                    // The speed range is read from the model list keyed by cmbDeviceName.Text, so
                    // it depends on the model set above. With min 2 and max 6, the items are "2
                    // inches/sec" through "6 inches/sec", five in all. If min is greater than max,
                    // the list is left empty.
                    printspeedMax = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMax);
                    printspeedMin = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMin);
                    cmbPrintSpeed.Items.Clear();
                    for (int l = (Convert.ToInt32(printspeedMin)), loopTo = Convert.ToInt32(printspeedMax); l <= loopTo; l++)
                    {
                        cmbPrintSpeed.Items.Add(l + (" inches/sec"));
                    }
                    PrintspeedZPLValues(printspeed);
                    if ((mirrorImage.ToUpper().Trim()) == ("On".ToUpper().Trim()))
                    {
                        chkMirrorImage.Checked = true;
                    }
                    else
                    {
                        chkMirrorImage.Checked = false;
                    }
                    if ((enableAuditLog.ToUpper().Trim()) == ("On".ToUpper().Trim()))
                    {
                        chkEnableAuditLog.Checked = true;
                    }
                    else
                    {
                        chkEnableAuditLog.Checked = false;
                    }
                    // In the ZPLSO branch, a cutter value of either "Yes" or "No" hides and
                    // disables notify and forces notifyTearOff to "No". Any other value leaves
                    // notify as it was.
                    if ((isCutterEquipped.ToUpper().Trim()) == ("Yes".ToUpper().Trim()))
                    {
                        chkIsCutterEquipped.Checked = true;
                        if ((serviceObjectName.ToUpper().Trim()) == ("ZPLSO".ToUpper().Trim()))
                        {
                            chkNotify.Visible = false;
                            chkNotify.Enabled = false;
                            notifyTearOff = "No";
                        }
                    }
                    else if ((isCutterEquipped.ToUpper().Trim()) == ("No".ToUpper().Trim()))
                    {
                        chkIsCutterEquipped.Checked = false;
                        chkNotify.Visible = false;
                        chkNotify.Enabled = false;
                        notifyTearOff = "No";
                    }
                    cmbOperationMode.Text = OperationMode.Trim();
                }
                else
                {
                    isCutterEquipped = objRALREVEXConfig.ReadProperty(logicalName, constIsCutterEquipped);
                    enableAuditLog = objRALREVEXConfig.ReadProperty(logicalName, constEnableAuditLog);
                    notifyTearOff = objRALREVEXConfig.ReadProperty(logicalName, constNotifyEnabled);
                    OperationMode = objRALREVEXConfig.ReadProperty(logicalName, constOperationMode);
                    trackingMode = objRALREVEXConfig.ReadProperty(logicalName, constTrackingMode);
                    printspeed = objRALREVEXConfig.ReadProperty(logicalName, constPrintSpeed);
                    printspeedMax = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMax);
                    printspeedMin = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMin);
                    cmbPrintSpeed.Items.Clear();
                    // Unlike the ZPLSO branch, the items here are bare integers with no unit
                    // suffix.
                    for (int l = (Convert.ToInt32(printspeedMin)), loopTo1 = Convert.ToInt32(printspeedMax); l <= loopTo1; l++)
                    {
                        cmbPrintSpeed.Items.Add(l);
                    }
                    PrintspeedCPCLValues(printspeed);
                    // Tracking mode chooses the cmbMode index by exact text. An unknown value
                    // leaves cmbMode unchanged.
                    switch (trackingMode.Trim())
                    {
                        case "Continuous":
                            cmbMode.SelectedIndex = 0;
                            cmbMode.Text = "Continuous".Trim();
                            break;
                        case "Non Continuous":
                            cmbMode.SelectedIndex = 1;
                            cmbMode.Text = "Non Continuous".Trim();
                            break;
                        case "Non Continuous Mark Sensing":
                            cmbMode.SelectedIndex = 2;
                            cmbOperationMode.Text = "Non Continuous Mark Sensing".Trim();
                            break;
                    }

                    // An operation mode is picked only when tracking is not Continuous, judged by
                    // cmbMode.Text as just set.
                    if ((cmbMode.Text.ToUpper().Trim()) != ("Continuous".ToUpper().Trim()))
                    {
                        switch (OperationMode.Trim())
                        {
                            case "Tear Off":
                                cmbOperationMode.SelectedIndex = 0;
                                cmbOperationMode.Text = "Tear Off".Trim();
                                break;
                            case "Rewind":
                                cmbOperationMode.SelectedIndex = 1;
                                cmbOperationMode.Text = "Rewind".Trim();
                                break;
                            case "Peel Off":
                                cmbOperationMode.SelectedIndex = 2;
                                cmbOperationMode.Text = "Peel Off".Trim();
                                break;
                            case "Applicator":
                                cmbOperationMode.SelectedIndex = 3;
                                cmbOperationMode.Text = "Applicator".Trim();
                                break;
                        }
                    }

                    isCutterEquipped = objRALREVEXConfig.ReadProperty(logicalName, constIsCutterEquipped);
                    enableAuditLog = objRALREVEXConfig.ReadProperty(logicalName, constEnableAuditLog);
                    notifyTearOff = objRALREVEXConfig.ReadProperty(logicalName, constNotifyEnabled);
                    if ((enableAuditLog.ToUpper().Trim()) == ("On".ToUpper().Trim()))
                    {
                        chkEnableAuditLog.Checked = true;
                    }
                    else
                    {
                        chkEnableAuditLog.Checked = false;
                    }
                    // Notify is shown, enabled and checked from the stored value only when the
                    // cutter is "Yes", the service object is CPCLSO, the operation mode is Tear
                    // Off and tracking is not Continuous. A cutter "No" shows notify disabled and
                    // resets notifyTearOff.
                    if ((isCutterEquipped.ToUpper().Trim()) == ("Yes".ToUpper().Trim()))
                    {
                        chkIsCutterEquipped.Checked = true;
                        if ((serviceObjectName.ToUpper().Trim()) == ("ZPLSO".ToUpper().Trim()))
                        {
                            chkNotify.Visible = false;
                            chkNotify.Enabled = false;
                            notifyTearOff = "No";
                        }
                        else
                        {
                            if (((serviceObjectName.ToUpper().Trim()) == ("CPCLSO".ToUpper().Trim())) && ((cmbOperationMode.Text.ToUpper().Trim()) == ("Tear Off".ToUpper().Trim())) && ((cmbMode.Text.ToUpper().Trim()) != ("Continuous".ToUpper().Trim())))
                            {
                                chkNotify.Visible = true;
                                chkNotify.Enabled = true;
                                if ((notifyTearOff.ToUpper().Trim()) == ("Yes".ToUpper().Trim()))
                                {
                                    chkNotify.Checked = true;
                                }
                                else
                                {
                                    chkNotify.Checked = false;
                                }
                            }
                        }
                    }
                    else if ((isCutterEquipped.ToUpper().Trim()) == ("No".ToUpper().Trim()))
                    {
                        chkIsCutterEquipped.Checked = false;
                        if ((serviceObjectName.ToUpper().Trim()) == ("ZPLSO".ToUpper().Trim()))
                        {
                            chkNotify.Visible = false;
                        }
                        else
                        {
                            chkNotify.Visible = true;
                        }
                        chkNotify.Enabled = false;
                        notifyTearOff = "No";
                    }
                }
                // These last assignments write the raw trimmed strings into the controls. They
                // override the earlier index-based choices for units and tracking mode.
                mediaType = objRALREVEXConfig.ReadProperty(logicalName, constMediaType);
                cmbUnits.Text = units.Trim();
                txtDarkness.Text = darkness.Trim();
                txtPollingInterval.Text = pollingInterval.Trim();
                cmbMediaType.Text = mediaType.Trim();
                cmbMode.Text = trackingMode.Trim();
                // Kiosk properties are read only while flagKiosk is set.
                if ((flagKiosk))
                {
                    ReadKioskProperties(logicalName);
                }

                // Operation mode is set last, so the stored text is the one in the combo when
                // tvListDevice_AfterSelect later checks OperationMode.
                cmbOperationMode.Text = OperationMode.Trim();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// this function loads the printer model names into the device name combo box.
        /// </summary>
        private void LoadDeviceNames()
        {
            try
            {
                // The array is sized from GetNumberofPrinters and filled by GetDeviceNames. The
                // combo is cleared and refilled in that order, so a count of zero leaves it empty.
                int printerCount = objReadPrinterNames.GetNumberofPrinters();
                string[] physicalName = new string[printerCount];
                string[] deviceName = new string[printerCount];
                objReadPrinterNames.GetDeviceNames(physicalName);
                cmbDeviceName.Items.Clear();
                for (int i = 0; i < printerCount; i++)
                {
                    cmbDeviceName.Items.Add(physicalName[i]);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// USBPrinterSearch catches its own exceptions. This handler only shows anything that
        /// escapes it.
        /// </summary>
        private void btnUSBSearch_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                USBPrinterSearch();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void USBPrinterSearch()
        {
            // usbFlag is set before validation, so it stays true even after an early return.
            // UpdateValues reads it to decide whether to keep the stored hardware path and ID.
            usbSearching = true;
            usbFlag = true;
            btnCancel.Enabled = true;
            try
            {
                lstSelectedPrinter.Items.Clear();
                int hardwareIDIndex;
                DisCoverUSBPrinter usbDiscovery = new DisCoverUSBPrinter();
                // The model must be chosen before the port type. Each failed check focuses the tab
                // with the offending control, sets the error and returns.
                if (cmbDeviceName.SelectedIndex == -1)
                {
                    tabctrlMain.SelectedIndex = 0;
                    dmErrorProvider.SetError(cmbDeviceName, "Select Printer Model");
                    lblErrorMsg.Text = "Select Printer Model";
                    cmbDeviceName.Focus();
                    return;
                }

                if ((cmbPortType.SelectedIndex == -1))
                {
                    tabctrlMain.SelectedIndex = 1;
                    dmErrorProvider.SetError(cmbPortType, "Select Port Type");
                    lblErrorMsg.Text = "Select Port Type";
                    cmbPortType.Focus();
                    return;
                }

                // Device discovery reads the model list the model was picked from.
                printerXmlPath = printerModelsXmlPath;
                // Discovery is keyed by the selected model name and reads the model list file.
                // Status tells whether anything was found.
                bool Status = usbDiscovery.GetHardwarePathList(cmbDeviceName.SelectedItem.ToString(), printerXmlPath);
                bool pidFlag = dmFlag;
                // dmFlag is checked alongside Status. When both are true, the PID message is shown
                // and dmFlag is reset so the next search starts clear.
                if (Status != false & pidFlag != false)
                {
                    tabctrlMain.SelectedIndex = 1;
                    dmErrorProvider.SetError(lstSelectedPrinter, "USB Interface for OPOS Printers without PID Values are not supported ");
                    lblErrorMsg.Text = "USB Interface for OPOS Printers without PID Values are not supported ";
                    lstSelectedPrinter.Focus();
                    dmFlag = false;
                }
                else
                {

                    dmErrorProvider.SetError(lstSelectedPrinter, string.Empty);
                    lblErrorMsg.Text = string.Empty;
                }

                // Only discovery slots whose path and ID are both non-null are kept, packed to the
                // front of the arrays. For example, if slots 0 and 2 qualify, the list shows
                // "model 0" and "model 2", arrays indexes 0 and 1 hold them, and the trailing
                // slots stay null.
                if (Status)
                {
                    deviceCount = usbDiscovery.hardwarePathList.Length;
                    hardwarePathArray = new string[deviceCount];
                    hardwareIDArray = new string[deviceCount];
                    int hIDIndex = 0;
                    int i;
                    for (i = 0; i <= deviceCount - 1; i++)
                    {
                        if (usbDiscovery.hardwarePathList[i] != null & usbDiscovery.hardwareIDList[i] != null)
                        {
                            lstSelectedPrinter.Items.Add(cmbDeviceName.Text + " " + i.ToString());
                            hardwarePathArray[hIDIndex] = usbDiscovery.hardwarePathList[i].Trim();
                            hardwareID = usbDiscovery.hardwareIDList[i].Trim();
                            // Each ID is cut at its first NUL character. An ID with no NUL gives
                            // -1, and Substring then throws. The catch below shows that as a
                            // message.
                            hardwareIDIndex = hardwareID.IndexOf("\0");
                            hardwareID = hardwareID.Substring(0, hardwareIDIndex);
                            hardwareIDArray[hIDIndex] = hardwareID.Trim();
                            hIDIndex = hIDIndex + 1;
                        }
                    }
                }
                else
                {
                    tabctrlMain.SelectedIndex = 1;
                    dmErrorProvider.SetError(lstSelectedPrinter, "No USB OPOS Printers connected");
                    lblErrorMsg.Text = "No USB OPOS Printers connected";
                    lstSelectedPrinter.Focus();
                    // usbSearching is cleared only when nothing was found. A successful search
                    // leaves it true.
                    usbSearching = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtParOutBufSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Only digits and backspace (code 8) are accepted. Any other key is swallowed, and
                // focus moves to the buffer-size box on the second tab.
                if ((char.IsDigit(e.KeyChar) == false) & (e.KeyChar != 8))
                {
                    e.Handled = true;
                    tabctrlMain.SelectedIndex = 1;
                    txtParOutBufSize.Focus();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnApply_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The three section flags are cleared before every save attempt.
                general = false;
                communication = false;
                config = false;
                DoSave();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// if the user select save/update button then this function will be called
        /// update all the values to the XML file from tool UI
        /// update the combo box context with latest information
        /// update the tree view
        /// </summary>
        private void UpdateValues()
        {
            try
            {
                // Port type is read from the existing entry before it is deleted, keyed by
                // deviceNameModifiable.
                portType = objRALREVEXConfig.ReadProperty(deviceNameModifiable, constPortType);
                portType = objRALREVEXConfig.ReadProperty(deviceNameModifiable, constPortType);
                string prevPortType = string.Empty;
                // Any stored value outside the five constants leaves prevPortType empty. It then
                // matches only an empty port type combo.
                switch (portType)
                {
                    case constBluetooth:
                        {
                            prevPortType = constBluetooth;
                            break;
                        }
                    case constIPPort:
                        {
                            prevPortType = constIPPort;
                            break;
                        }
                    case constParallel:
                        {
                            prevPortType = constParallel;
                            break;
                        }
                    case constSerialPort:
                        {
                            prevPortType = constSerialPort;
                            break;
                        }
                    case constUSB:
                        {
                            prevPortType = constUSB;
                            break;
                        }
                }
                string tempHardwarePath = string.Empty;
                string tempHardwareID = string.Empty;
                string selectedPortType = cmbPortType.Text.ToString();
                // When the entry stays USB and no new search was made, the stored hardware path
                // and ID are captured now. The delete below would otherwise lose them, and they
                // are written back after the new entry. flagPressedEvent records whether the port
                // type was kept.
                if (prevPortType.ToUpper().Trim() == selectedPortType.ToUpper().Trim())
                {
                    if ((cmbPortType.Text.ToUpper().Trim()) == (constUSB.ToUpper().Trim()) & usbFlag == false)
                    {
                        tempHardwarePath = objRALREVEXConfig.GetHardwarePath(deviceNameModifiable);
                        tempHardwareID = objRALREVEXConfig.GetHardwareID(deviceNameModifiable);
                        hardwarePath = tempHardwarePath;
                        hardwareID = tempHardwareID;
                        flagPressedEvent = true;
                    }
                }
                else
                {
                    flagPressedEvent = false;
                }
                string modelName = cmbDeviceName.Text.ToString();
                string printerLanguage = objReadPrinterNames.GetPrinterLanguage(modelName);
                string tempServiceObjectName = serviceObjectName;
                // After a confirmed update, the entry to replace is the node that was selected
                // when loading began, held in previousLogicalName.
                if (updateConfirmed == true)
                {
                    deviceNameModifiable = previousLogicalName;
                }
                // The old entry is deleted before the new one is written, so a rename or a port
                // change never leaves two entries. deviceNameModifiable must already be the old
                // name here. A write that is refused puts the file back as it was.
                byte[] configurationBeforeDelete = File.ReadAllBytes(objRALREVEXConfig.xmlFileName);
                objRALREVEXConfig.DeleteDevice(deviceNameModifiable);
                if (!(WriteIntoXMLFile(serviceObjectName, deviceName, deviceNameModifiable)))
                {
                    File.WriteAllBytes(objRALREVEXConfig.xmlFileName, configurationBeforeDelete);
                    // The stored document is reloaded after the restore, so the in-memory copy
                    // matches the file again.
                    objRALREVEXConfig.LoadXml(objRALREVEXConfig.xmlFileName);
                    return;
                }
                tempHardwarePath = string.Empty;
                tempHardwareID = string.Empty;
                // The kept hardware values are attached under the new logical name, deviceName,
                // and only when the entry was and still is USB.
                if (prevPortType.ToUpper().Trim() == selectedPortType.ToUpper().Trim() && (cmbPortType.Text.ToUpper().Trim()) == (constUSB.ToUpper().Trim()))
                {
                    objRALREVEXConfig.SetDeviceHardwarePath(deviceName, hardwarePath);
                    objRALREVEXConfig.SetDeviceHardwareID(deviceName, hardwareID);
                }
                modifyOccurred = 1;
                modifiedName = deviceName;
                UpdateAllView();
                tvListDevice.Focus();
                // The tree is updated only when the name changed, ignoring case, or when the
                // update was confirmed. Renaming "P1" to "p1" without confirmation leaves the tree
                // as it was. tempServiceObjectName holds the service object name from before the
                // write.
                if (deviceNameModifiable.ToUpper().Trim() != deviceName.ToUpper().Trim() || (updateConfirmed == true))
                {
                    UpdatedTree(tempServiceObjectName, deviceNameModifiable, "update", deviceName);
                }
                lblErrorMsg.Text = "Zebra OPOS Printer '" + modifiedName + "' updated  ";
                btnApply.Enabled = true;
                tbPOSPrinter.Buttons[1].Pushed = false;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calculate and assign SerivceObject Name
        /// </summary>
        private void SetSOName()
        {
            // The old name comes from previousLogicalName. Its model is read while that entry
            // still exists.
            deviceNameModifiable = previousLogicalName;
            modelNameModifiable = objRALREVEXConfig.ReadProperty(deviceNameModifiable, constModelName);
            // operation records the button text, which is "Update" after a device node has been
            // loaded.
            operation = btnApply.Text;
            deviceName = txtLogicalName.Text.Trim();
            string modelName = cmbDeviceName.Text.ToString();
            int numberOfPrinters = objReadPrinterNames.GetNumberofPrinters();
            string[] physicalName = new string[numberOfPrinters];
            string[] deviceType = new string[numberOfPrinters];
            // GetDeviceType fills two arrays in step: a model name in physicalName and its type in
            // deviceType.
            objReadPrinterNames.GetDeviceType(physicalName, deviceType);
            int number;
            // The first model whose name matches cmbDeviceName (trimmed, case-insensitive) and
            // whose type is constZPLPrinter or constCPCLPrinter sets serviceObjectName. With no
            // match, the value from the last load is kept.
            for (number = 0; number <= numberOfPrinters - 1; number++)
            {
                if ((deviceType[number].ToUpper().Trim()) == constZPLPrinter.ToUpper().Trim() & (modelName.ToUpper().Trim()) == (physicalName[number].ToUpper().Trim()))
                {
                    serviceObjectName = "ZPLSO";
                    break;
                }
                else
                {
                    if ((deviceType[number].ToUpper().Trim()) == constCPCLPrinter.ToUpper().Trim() & (modelName.ToUpper().Trim()) == (physicalName[number].ToUpper().Trim()))
                    {
                        serviceObjectName = "CPCLSO";
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
