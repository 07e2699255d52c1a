/*
 * Checks the kiosk settings on the form, writes one printer's settings into an XML device
 * configuration and the registry, and reloads the default port settings when the interface
 * changes. ValidateKioskProperties clears old error marks, then checks six kiosk fields in a fixed
 * order and stops at the first failure. WriteIntoXMLFile takes a different path for each port type
 * to register the device under a hardware path, then writes the label, print and media settings,
 * saves the XML and updates the registry. In kiosk mode it then writes the kiosk values. It also
 * changes shared fields such as portName, IPAddress, parPortName, bAskForSearch and the label text
 * boxes, so later calls see the changed values. LoadValuesForInterfaceChange copies the serial,
 * network and parallel defaults for the selected printer's language into fields and controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;


namespace DeviceManager
{
	/// <summary>
	/// Device Manager Utility
	/// </summary>
	public partial class DeviceManager : System.Windows.Forms.Form
	{
        /// <summary>
        /// Clears the error marks on the six kiosk text boxes and empties the message label, so a
        /// message from an earlier failed check does not stay on screen after the fields become
        /// valid.
        /// </summary>
        private void ClearKioskErrorProvider()
        {
            // An empty string removes the error icon for that control.
            dmErrorProvider.SetError(txtRetractTimeout, string.Empty);
            dmErrorProvider.SetError(txtUncutAmount, string.Empty);
            dmErrorProvider.SetError(txtCutMargin, string.Empty);
            dmErrorProvider.SetError(txtPresenterLoopLength, string.Empty);
            dmErrorProvider.SetError(txtPresentLength, string.Empty);
            dmErrorProvider.SetError(txtWallCompensation, string.Empty);
            lblErrorMsg.Text = string.Empty;
        }


        /// <summary>
        /// Returns true only when all six kiosk fields are filled and in range. The fields are
        /// checked in a fixed order and the first failure returns false, so only one field is
        /// marked at a time.
        /// </summary>
        private bool ValidateKioskProperties()
        {
            try
            {
                // Clears first so that only the field that fails in this run has a mark and
                // message.
                ClearKioskErrorProvider();

                // Text that is only spaces counts as empty because of the Trim, and it gets the
                // "Enter ..." message, not the range message.
                if (txtRetractTimeout.Text.Trim().Length == 0)
                {
                    // Switches to the tab at index 3 before the field is marked and focused. Every
                    // failure in this method uses the same tab index.
                    tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtRetractTimeout, "Enter Retract Timeout");
                    lblErrorMsg.Text = "Enter Retract Timeout";
                    txtRetractTimeout.Focus();
                    return false;
                }
                else
                {
                    // Uses an integer conversion, so "12.5" or any non-numeric text produces the
                    // same message as an out-of-range value.
                    int nRetractTimout;
                    // The range is 0 to 300 inclusive. For example "0" and "300" pass, while "301"
                    // and "-1" fail.
                    if (!int.TryParse(txtRetractTimeout.Text, out nRetractTimout) || nRetractTimout < 0 || nRetractTimout > 300)
                    {
                        tabctrlMain.SelectedIndex = 3;
                        dmErrorProvider.SetError(txtRetractTimeout, "Enter Valid Retract Timeout[0-300]");
                        lblErrorMsg.Text = "Enter Valid Retract Timeout[0-300]";
                        txtRetractTimeout.Focus();
                        return false;
                    }
                }
                if (txtUncutAmount.Text.Trim().Length == 0)
                {
                    tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtUncutAmount, "Enter Uncut Amount");
                    lblErrorMsg.Text = "Enter Uncut Amount";
                    txtUncutAmount.Focus();
                    return false;
                }
                else
                {
                    double uncutAmount = Convert.ToDouble(txtUncutAmount.Text);
                    // Zero is accepted as a value outside the 10 to 60 range. For example 0
                    // passes, 5 fails, 10 and 60 pass, and 60.5 fails.
                    if (uncutAmount != 0)
                    {
                        if (uncutAmount < 10 || uncutAmount > 60)
                        {
                            tabctrlMain.SelectedIndex = 3;
                            dmErrorProvider.SetError(txtUncutAmount, "Enter Valid UnCut Amount[0,10-60]");
                            lblErrorMsg.Text = "Enter Valid UnCut Amount[0,10-60]";
                            txtUncutAmount.Focus();
                            return false;
                        }
                    }
                }
                if (txtCutMargin.Text.Trim().Length == 0)
                {
                    tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtCutMargin, "Enter Cut Margin");
                    lblErrorMsg.Text = "Enter Cut Margin";
                    txtCutMargin.Focus();
                    return false;
                }
                else
                {
                    // Parsed as a double, so fractional values are compared as they are.
                    double CutMargin = Convert.ToDouble(txtCutMargin.Text);
                    // There is no zero exception here, so the value must be between 2 and 9
                    // inclusive. For example 2.5 passes and 0 fails.
                    if (CutMargin < 2 || CutMargin > 9)
                    {
                        tabctrlMain.SelectedIndex = 3;
                        dmErrorProvider.SetError(txtCutMargin, "Enter Valid Cut Margin[2-9]");
                        lblErrorMsg.Text = "Enter Valid Cut Margin[2-9]";
                        txtCutMargin.Focus();
                        return false;
                    }
                }
                if (txtPresenterLoopLength.Text.Trim().Length == 0)
                {
                    tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtPresenterLoopLength, "Enter Presenter Loop Length");
                    lblErrorMsg.Text = "Enter Presenter Loop Length";
                    txtPresenterLoopLength.Focus();
                    return false;
                }
                else
                {
                    double PLoopLength = Convert.ToDouble(txtPresenterLoopLength.Text);
                    // Same pattern as the uncut amount: 0 is allowed, and any other value must be
                    // between 3 and 1023. For example 2 fails and 3 passes.
                    if (PLoopLength != 0)
                    {
                        if (PLoopLength < 3 || PLoopLength > 1023)
                        {
                            tabctrlMain.SelectedIndex = 3;
                            dmErrorProvider.SetError(txtPresenterLoopLength, "Enter Valid Presenter Loop Length[0,3-1023]");
                            lblErrorMsg.Text = "Enter Valid Presenter Loop Length[0,3-1023]";
                            txtPresenterLoopLength.Focus();
                            return false;
                        }
                    }
                }
                if (txtPresentLength.Text.Trim().Length == 0)
                {
                    tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtPresentLength, "Enter  Present Length");
                    lblErrorMsg.Text = "Enter  Present Length";
                    txtPresentLength.Focus();
                    return false;
                }
                else
                {
                    double PresentLength = Convert.ToDouble(txtPresentLength.Text);
                    // The range is 0 to 255 inclusive, so 0 passes without a special case and
                    // 255.5 fails.
                    if (PresentLength < 0 || PresentLength > 255)
                    {
                        tabctrlMain.SelectedIndex = 3;
                        dmErrorProvider.SetError(txtPresentLength, "Enter Valid Present Length[0-255]");
                        lblErrorMsg.Text = "Enter Valid Present Length[0-255]";
                        txtPresentLength.Focus();
                        return false;
                    }
                }
                if (txtWallCompensation.Text.Trim().Length == 0)
                {
                    tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtWallCompensation, "Enter Kiosk Wall Compensation");
                    lblErrorMsg.Text = "Enter Kiosk Wall Compensation";
                    txtWallCompensation.Focus();
                    return false;
                }
                else
                {
                    double WallCompensation = Convert.ToDouble(txtWallCompensation.Text);
                    // Same 0 to 255 range as the present length, checked separately for this
                    // field.
                    if (WallCompensation < 0 || WallCompensation > 255)
                    {
                        tabctrlMain.SelectedIndex = 3;
                        dmErrorProvider.SetError(txtWallCompensation, "Enter Valid Kiosk Wall Compensation[0-255]");
                        lblErrorMsg.Text = "Enter Valid Kiosk Wall Compensation[0-255]";
                        txtWallCompensation.Focus();
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a failed number conversion, reaches the caller instead
                // of being turned into a false result.
                throw ex; 
            }
            // Reached only when every field has passed.
            return true;
        }

        //This method writes data to xml file.
        private bool WriteIntoXMLFile(string serviceObjectName, string deviceName, string deviceNameModifiable)
        {
            // Returns false only in the USB update case handled below. Otherwise it returns true
            // or throws. The device object must be registered before any WriteProperty call that
            // uses deviceName, so each port-type branch adds the object first.
            try
            {
                // Beginning with R 1.12.1, this method checks for unique logical names 
                // when updating an existing printer definition with 
                // only device name changed

                // Variable used to store unit selection
                string convertTo; int selIndex;

                // Serial and Bluetooth share one branch. Both sides are upper-cased and trimmed,
                // so the case and padding of the combo text do not matter.
                if (cmbPortType.Text.ToUpper().Trim() == constSerialPort.ToUpper().Trim() ||
                    cmbPortType.Text.ToUpper().Trim() == constBluetooth.ToUpper().Trim())
                {
                    // The name the user entered is kept for the PortName property, while the
                    // hardware path may get a suffix. For example, if "COM1" is already a hardware
                    // path, the path becomes "COM1_Printer2" and PortName stays "COM1".
                    string oldPortName = portName;
                    if (objRALREVEXConfig.IsHardwarePathExist(portName))
                    {
                        // This changes the portName field itself, so the suffix is still there if
                        // the method runs again without reloading.
                        portName = portName + '_' + deviceName;
                    }
                    objRALREVEXConfig.AddDeviceObject(serviceObjectName, deviceName, portName);
                    objRALREVEXConfig.WriteProperty(deviceName, constPortName, oldPortName);
                    objRALREVEXConfig.WriteProperty(deviceName, constPortType, cmbPortType.Text);
                    objRALREVEXConfig.WriteProperty(deviceName, constStopBits, stopBit);
                    objRALREVEXConfig.WriteProperty(deviceName, constDataBits, dataBits);
                    objRALREVEXConfig.WriteProperty(deviceName, constParity, parity);
                    // Flow control is stored as the combo box index turned into text, not as the
                    // displayed text.
                    objRALREVEXConfig.WriteProperty(deviceName, constFlowControl, cmbFlowCtrl.SelectedIndex.ToString().Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constBaudRate, bitsPerSec);
                    objRALREVEXConfig.WriteProperty(deviceName, constModelName, modelName);
                    objRALREVEXConfig.WriteProperty(deviceName, constInterface, cmbPortType.Text.ToUpper());
                    // The timeout is a fixed constant, not a value from the form.
                    objRALREVEXConfig.WriteProperty(deviceName, constTimeOut, constTimeOutValue);

                }
                if (cmbPortType.Text.ToUpper().Trim() == constIPPort.ToUpper().Trim())
                {
                    string temp = String.Empty;
                    string[] IPNumber = IPAddress.Split('.');
                    for (int i = 0; i < 4; i++)
                    {
                        while (IPNumber[i].Length > 1 && IPNumber[i].StartsWith("0"))
                            IPNumber[i] = IPNumber[i].Remove(0, 1);
                        temp += IPNumber[i];
                        if (i < 3) temp += ".";
                    }
                    // The IPAddress field gets the cleaned address and may also get the
                    // device-name suffix below, so it can differ from temp.
                    IPAddress = temp;
                    if (objRALREVEXConfig.IsHardwarePathExist(IPAddress))
                    {
                        IPAddress = IPAddress + '_' + deviceName;
                    }
                    objRALREVEXConfig.AddDeviceObject(serviceObjectName, deviceName, IPAddress);
                    objRALREVEXConfig.WriteProperty(deviceName, constPortType, cmbPortType.Text);
                    // PortName stores the cleaned address without the suffix, even when the
                    // hardware path has one.
                    objRALREVEXConfig.WriteProperty(deviceName, constPortName, temp);
                    objRALREVEXConfig.WriteProperty(deviceName, constModelName, modelName);
					objRALREVEXConfig.WriteProperty(deviceName, constDNSName, dnsName);
					if (cmbPortType.Text.ToUpper().Trim() == constIPPort.ToUpper().Trim())
					{
						// For this port type the interface is stored as the fixed text ETHERNET,
						// not the combo box text.
						objRALREVEXConfig.WriteProperty(deviceName, constInterface, "ETHERNET");
					}
					else
					{
						objRALREVEXConfig.WriteProperty(deviceName, constInterface, cmbPortType.Text.ToUpper());
					}		
                    objRALREVEXConfig.WriteProperty(deviceName, constPortNumber, portNumber);

                }
                if (cmbPortType.Text.ToUpper().Trim() == constParallel.ToUpper().Trim())
                {
                    string oldParPortName = parPortName;
                    // The check uses the name with a colon because that is the form registered as
                    // the hardware path. If the name is taken, the suffix goes before the colon:
                    // "LPT1" becomes "LPT1_Printer2:", while PortName is stored as "LPT1:".
                    if (objRALREVEXConfig.IsHardwarePathExist(parPortName + ':'))
                    {
                        parPortName = parPortName + '_' + deviceName;
                    }
                    // The colon is added to the parPortName field itself, so it stays on the field
                    // after this call.
                    parPortName += ':';
                    oldParPortName += ':';
                    objRALREVEXConfig.AddDeviceObject(serviceObjectName, deviceName, parPortName);
                    objRALREVEXConfig.WriteProperty(deviceName, constPortType, cmbPortType.Text);
                    objRALREVEXConfig.WriteProperty(deviceName, constModelName, modelName);
                    objRALREVEXConfig.WriteProperty(deviceName, constPortName, oldParPortName);
                    objRALREVEXConfig.WriteProperty(deviceName, constParOutBufSize, parOutBufSize);
                    objRALREVEXConfig.WriteProperty(deviceName, constInterface, cmbPortType.Text.ToUpper());
                }
                // Bug fix for adding multiple printers of same model type
                // Change made on 09/18/10 (R 1.11.0)
                if (cmbPortType.Text.ToUpper().Trim() == constUSB.ToUpper().Trim())
                {
                    // If the USB hardware path is already registered, this device name is added as
                    // another logical name on that entry, so no second device object is created.
                    if (objRALREVEXConfig.IsHardwarePathExist(hardwarePath))
                    {
                        objRALREVEXConfig.AddMultiLogicalName(modelName, deviceName, hardwarePath);
                    }
                    else
                    {
                        // Added for R 1.12.1 (Dec. 09, 2010)
                        // If model is changed after searching, give error and refresh searched models for previous selection
                        if (btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim() &&
                            modelName.ToUpper().Trim() != modelNameModifiable.ToUpper().Trim() &&
                            lstSelectedPrinter.Items.Count == 0 && !bAskForSearch)
                        {
                            // Handles an update where the model changed, no printer is listed and
                            // the user has not been asked yet. It switches to the tab at index 1,
                            // asks for a search, adds the logical name again under the previous
                            // model and name, and sets bAskForSearch so the next attempt goes on.
                            // It returns false before SaveXml is reached.
                            tabctrlMain.SelectedIndex = 1;
                            dmErrorProvider.SetError(lstSelectedPrinter, "Please search the USB Printer");
                            lblErrorMsg.Text = "Please search the USB Printer";
                            lstSelectedPrinter.Focus();
                            objRALREVEXConfig.AddMultiLogicalName(modelNameModifiable, deviceNameModifiable, hardwarePath);
                            bAskForSearch = true;
                            return false;
                        }
                        // A new USB device is added with the USB constant as its path, and the
                        // real hardware path and ID are set right after. It is marked enabled and
                        // not plug-and-play.
                        objRALREVEXConfig.AddDeviceObject(serviceObjectName, deviceName, constUSB);
                        objRALREVEXConfig.SetDeviceHardwarePath(deviceName, hardwarePath);
                        objRALREVEXConfig.SetDeviceHardwareID(deviceName, hardwareID);
                        objRALREVEXConfig.WriteProperty(deviceName,constInterface, cmbPortType.Text.ToUpper()); 
                        objRALREVEXConfig.SetEnabled(deviceName, constYes);
                        objRALREVEXConfig.SetPnP(deviceName, constNo);
                        objRALREVEXConfig.WriteProperty(deviceName, constPortType, cmbPortType.Text);
                        objRALREVEXConfig.WriteProperty(deviceName, constModelName, modelName);
                    }

                }
                // Runs for every port type. With more than one listed printer, the selected item
                // is stored. Otherwise the list box text is stored, which may be empty.
                if (lstSelectedPrinter.Items.Count > 1)
                    objRALREVEXConfig.WriteProperty(deviceName, constUSBListBox, Convert.ToString(lstSelectedPrinter.SelectedItem));
                else
                    objRALREVEXConfig.WriteProperty(deviceName, constUSBListBox, lstSelectedPrinter.Text.ToString());

                // Change made in R 1.12.1 to convert units before ForRoundOff call.
                // Otherwise, out of range values error pops up if values are less than 1 in.
                convertTo = cmbUnits.SelectedItem.ToString().Trim();
                // The unit index chooses a factor that multiplies the four label-size text boxes
                // in place. For example, index 0 with a length of "2.5" gives 80 × 2.5 = "200.0".
                // Index 1 keeps the number, and any other index leaves the text unchanged.
                // Convert.ToDecimal throws on text that is not numeric.
                selIndex = cmbUnits.SelectedIndex;
                switch (selIndex)
                {
                    case 0:
                        // The results are written back into the text boxes, so the form shows the
                        // converted numbers after saving, and running the method again multiplies
                        // them again.
                        txtLabelLength.Text = ((Convert.ToDecimal(80)) * Convert.ToDecimal(txtLabelLength.Text.ToString())).ToString().Trim();
                        txtPageWidth.Text = ((Convert.ToDecimal(80)) * Convert.ToDecimal(txtPageWidth.Text.ToString())).ToString().Trim();
                        txtLabelHomeLeft.Text = ((Convert.ToDecimal(80)) * Convert.ToDecimal(txtLabelHomeLeft.Text.ToString())).ToString().Trim();
                        txtLabelHomeTop.Text = ((Convert.ToDecimal(80)) * Convert.ToDecimal(txtLabelHomeTop.Text.ToString())).ToString().Trim();
                        break;

                    case 1:
                        txtLabelLength.Text = ((Convert.ToDecimal(1)) * Convert.ToDecimal(txtLabelLength.Text.ToString())).ToString().Trim();
                        txtPageWidth.Text = ((Convert.ToDecimal(1)) * Convert.ToDecimal(txtPageWidth.Text.ToString())).ToString().Trim();
                        txtLabelHomeLeft.Text = ((Convert.ToDecimal(1)) * Convert.ToDecimal(txtLabelHomeLeft.Text.ToString())).ToString().Trim();
                        txtLabelHomeTop.Text = ((Convert.ToDecimal(1)) * Convert.ToDecimal(txtLabelHomeTop.Text.ToString())).ToString().Trim();
                        break;

                    case 2:
                        txtLabelLength.Text = ((Convert.ToDecimal(200)) * Convert.ToDecimal(txtLabelLength.Text.ToString())).ToString().Trim();
                        txtPageWidth.Text = ((Convert.ToDecimal(200)) * Convert.ToDecimal(txtPageWidth.Text.ToString())).ToString().Trim();
                        txtLabelHomeLeft.Text = ((Convert.ToDecimal(200)) * Convert.ToDecimal(txtLabelHomeLeft.Text.ToString())).ToString().Trim();
                        txtLabelHomeTop.Text = ((Convert.ToDecimal(200)) * Convert.ToDecimal(txtLabelHomeTop.Text.ToString())).ToString().Trim();
                        break;

                    case 3:
                        txtLabelLength.Text = ((Convert.ToDecimal(8)) * Convert.ToDecimal(txtLabelLength.Text.ToString())).ToString().Trim();
                        txtPageWidth.Text = ((Convert.ToDecimal(8)) * Convert.ToDecimal(txtPageWidth.Text.ToString())).ToString().Trim();
                        txtLabelHomeLeft.Text = ((Convert.ToDecimal(8)) * Convert.ToDecimal(txtLabelHomeLeft.Text.ToString())).ToString().Trim();
                        txtLabelHomeTop.Text = ((Convert.ToDecimal(8)) * Convert.ToDecimal(txtLabelHomeTop.Text.ToString())).ToString().Trim();
                        break;
                }

                // Stores the text of the selected unit item, not its index.
                objRALREVEXConfig.WriteProperty(deviceName, constUnits, convertTo);

                // Perform the necessary conversion so that numbers entered can be handled properly
                // Value can be like (4.9656) before conversion. Avoids displayed error when
                // touche rocks in conversion from inch <-> dots
                string templength = txtLabelLength.Text.ToString().Trim();
                // Each converted value goes through ForRoundOff and is written back to its text
                // box, so the values saved below are the rounded text.
                txtLabelLength.Text = Convert.ToString(ForRoundOff(templength));
                string tempWidth = txtPageWidth.Text.ToString().Trim();
                txtPageWidth.Text = Convert.ToString(ForRoundOff(tempWidth));
                string tempLeftMargin = txtLabelHomeLeft.Text.ToString().Trim();
                txtLabelHomeLeft.Text = Convert.ToString(ForRoundOff(tempLeftMargin));
                string tempTopMargin = txtLabelHomeTop.Text.ToString().Trim();
                txtLabelHomeTop.Text = Convert.ToString(ForRoundOff(tempTopMargin));

                // No more decimal validation
                objRALREVEXConfig.WriteProperty(deviceName, constLabelLength, txtLabelLength.Text.Trim());   
                objRALREVEXConfig.WriteProperty(deviceName, constPageWidth, txtPageWidth.Text.Trim());
                // Darkness and polling interval are stored as typed, with only trimming.
                objRALREVEXConfig.WriteProperty(deviceName, constDarkness, txtDarkness.Text.Trim());
				objRALREVEXConfig.WriteProperty(deviceName, constPollingInterval, txtPollingInterval.Text.Trim());
				objRALREVEXConfig.WriteProperty(deviceName, constEnableAuditLog, enableAuditLog.Trim());
				// Only the first space-separated word of the print speed text is stored. For
				// example "6 ips" is stored as "6".
				string[] splitString = cmbPrintSpeed.Text.Split(' ');
                objRALREVEXConfig.WriteProperty(deviceName, constPrintSpeed, splitString[0].Trim());

                // "ZPLSO" is compared without regard to case. ZPL devices also get orientation and
                // mirror image, the other branch gets the tear-off notify setting, and both write
                // the cutter, audit log and operation mode values.
                if (serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim())
                {
                    objRALREVEXConfig.WriteProperty(deviceName, constOrientation, orientation.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constMirrorImage, mirrorImage.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constIsCutterEquipped, isCutterEquipped.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constEnableAuditLog, enableAuditLog.Trim());
                    // SelectedItem.ToString throws a NullReferenceException when no operation mode
                    // is selected.
                    objRALREVEXConfig.WriteProperty(deviceName, constOperationMode, cmbOperationMode.SelectedItem.ToString().Trim());
                }
                else    // CPCL Printers
                {
                    objRALREVEXConfig.WriteProperty(deviceName, constIsCutterEquipped, isCutterEquipped.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constEnableAuditLog, enableAuditLog.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constNotifyEnabled, notifyTearOff.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constOperationMode, cmbOperationMode.SelectedItem.ToString().Trim());
                }
                objRALREVEXConfig.WriteProperty(deviceName, constLabelHomeLeft, txtLabelHomeLeft.Text.Trim());
                objRALREVEXConfig.WriteProperty(deviceName, constLabelHomeTop, txtLabelHomeTop.Text.Trim());
                string strMediaType = String.Empty;
                // Index 0 stores only the first word of the combo text, and index 1 stores the
                // whole selected item. With no selection or any other index, an empty string is
                // stored.
                switch (cmbMediaType.SelectedIndex)
                {
                    case 0:
                        { // Direct Thermal Model
                            strMediaType = (cmbMediaType.Text.Split(' '))[0];
                            break;
                        }
                    case 1:
                        {
                            // Thermal Transfer Model
                            strMediaType = cmbMediaType.SelectedItem.ToString().Trim();
                            break;
                        }
                }
                objRALREVEXConfig.WriteProperty(deviceName, constMediaType, strMediaType.Trim());
                // As with the operation mode, this throws when no tracking mode is selected.
                objRALREVEXConfig.WriteProperty(deviceName, constTrackingMode, cmbMode.SelectedItem.ToString().Trim());
                objRALREVEXConfig.WriteProperty(deviceName, constDPI, dpiValue);
                objRALREVEXConfig.WriteProperty(deviceName, constRecLinesToPaperCut, RecLinesToPaperCut);
                objRALREVEXConfig.WriteProperty(deviceName, constDefaulFontSize, defaultFontSizeValue);
                objRALREVEXConfig.WriteProperty(deviceName, constDefaulFont, defaultFontValue);

                // The XML is saved at this point. Each WriteProperty call below saves it again.
                objRALREVEXConfig.SaveXml(objRALREVEXConfig.xmlFileName);
                // When an earlier device name is given, its registry subtree is deleted before the
                // new default value is written. If both names are the same, the key is therefore
                // created again rather than left deleted.
                if (deviceNameModifiable.Trim().Length > 0)
                {
                    DeleteSubKey(deviceNameModifiable);
                    WriteToRegistry(deviceName,string.Empty, programID);
                }

                else
                {
                    WriteToRegistry(deviceName, string.Empty, programID);
                }
                // Version and Description are written after the default value in both branches.
                WriteToRegistry(deviceName, "Version", AssemblyVersion);
                WriteToRegistry(deviceName, "Description", "Contoso Service Object");
                // Kiosk values are written only in kiosk operation mode, and only after the XML
                // save above. This method writes the text as it is; the range checks are in
                // ValidateKioskProperties.
                if (OperationMode.ToUpper() == operationKiosk.ToUpper())
                {
                    objRALREVEXConfig.WriteProperty(deviceName, constCutAmount, txtUncutAmount.Text.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constCutMargin, txtCutMargin.Text.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constPresentLoop, txtPresenterLoopLength.Text.Trim());
                    objRALREVEXConfig.WriteProperty(deviceName, constPresentLength, txtPresentLength.Text.Trim());
                    // Wall compensation is stored under the literal key "presentlengthadd", not a
                    // named constant.
                    objRALREVEXConfig.WriteProperty(deviceName, "presentlengthadd", txtWallCompensation.Text.Trim());
                    // The present method is 0 by default, 1 for "retract new page" and 2 for "do
                    // nothing". If both buttons were checked, "do nothing" would win because it is
                    // tested first. The present-clear flag is 1 only when "clear presenter" is
                    // checked.
                    int nPresentMethod = 0, nPresentClear = 0;
                    if (radClearPresenter.Checked)
                    {
                        nPresentClear = 1;
                    }
                    if (radDoNothing.Checked)
                    {
                        nPresentMethod = 2;
                    }
                    else if (radRetractNewPage.Checked)
                    {
                        nPresentMethod = 1;
                    }
                    objReadPrinterNames.ReadProperty(cmbDeviceName.Text, DeviceManager.constMaxLabelLength); // To get max label length
                    objRALREVEXConfig.WriteProperty(deviceName, constPresentMethod, nPresentMethod.ToString());
                    objRALREVEXConfig.WriteProperty(deviceName, constPresentClear, nPresentClear.ToString());
                    objRALREVEXConfig.WriteProperty(deviceName, constRetractTimeout, txtRetractTimeout.Text.Trim());
                }

            }
            
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached after every write for the chosen port type has finished without an
            // exception.
            return true;
        }


        //This method deletes entry in registry.
        private void DeleteSubKey(string deviceName)
        {
            // Removes the whole registry subtree named by deviceName, including the Version and
            // Description values written by WriteToRegistry.
            try
            {
                RegistryKey rootKey = objRegistryAccess.SubKey;
                objRegistryAccess.DeleteSubKeyTree(deviceName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //This method writes values to registry.
        private void WriteToRegistry(string deviceName, string keyName, string keyValue)
        {
            try
            {
                // Callers pass an empty key name for the program ID entry, and the names "Version"
                // and "Description" for the other values.
                objRegistryAccess.WriteSubkey(deviceName, keyName, keyValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        //This method loads the properties available in default values xml into form 
        // when interface is changed.
        private void LoadValuesForInterfaceChange()
        {
            // Only the "cpcl" or "zpl" section of the defaults XML is read. For a printer language
            // that matches neither, no field or control changes.
            try
            {
                // Port type index 2 resets the parallel port name combo box to its first entry
                // before the defaults are loaded.
                if (cmbPortType.SelectedIndex == 2)
                    cmbParallelPortName.SelectedIndex = 0;
                RALREVEXDeviceconfig objDeviceconfig = new RALREVEXDeviceconfig();
                // A negative result from LoadXml means the defaults could not be loaded, and the
                // application is stopped.
                if (objDeviceconfig.LoadXml(this.defaultsXmlPath) < 0)
                    TerminateApplication();
                string deviceSelected = cmbDeviceName.Text.ToString();
                // The language is looked up from the device name shown in the combo box, so that
                // name must already be set.
                string modelType = objReadPrinterNames.GetPrinterLanguage(deviceSelected);
                if (modelType.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim())
                {
                    string ObjectName = "cpcl";
                    this.stopBit = objDeviceconfig.ReadProperty(ObjectName, constStopBits);
                    this.dataBits = objDeviceconfig.ReadProperty(ObjectName, constDataBits);
                    this.parity = objDeviceconfig.ReadProperty(ObjectName, constParity);
                    this.flowControl = objDeviceconfig.ReadProperty(ObjectName, constFlowControl);
                    this.bitsPerSec = objDeviceconfig.ReadProperty(ObjectName, constBaudRate);
                    // portName is loaded into the field here but is not copied into any control by
                    // this method.
                    this.portName = objDeviceconfig.ReadProperty(ObjectName, constPortName);
                    this.portNumber = objDeviceconfig.ReadProperty(ObjectName, constPortNumber);
                    this.parOutBufSize = objDeviceconfig.ReadProperty(ObjectName, constParOutBufSize);

                    cmbStopBits.Text = this.stopBit;
                    cmbDataBits.Text = this.dataBits;
                    // Parity and flow control are reset only when the default is "0". For any
                    // other default the combo boxes keep their earlier selection.
                    if (parity == "0")
                    { cmbParity.SelectedIndex = 0; }

                    if (flowControl == "0")
                    { cmbFlowCtrl.SelectedIndex = 0; }

                    cmbBitsPerSec.Text = this.bitsPerSec;
                    txtPortNumber.Text = this.portNumber;
                    txtParOutBufSize.Text = this.parOutBufSize;
                    // The DNS name and both IP address controls are cleared, so network settings
                    // have to be entered again after the interface changes.
                    txtDNSName.Text = string.Empty;
                    cmbIPAddress.Text = string.Empty;
                    mkdIPAddress.Text = string.Empty;
                }
                else if (modelType.ToUpper().Trim() == DeviceManager.constZPLPrinter.ToUpper().Trim())
                {
                    // Same steps as the CPCL branch, reading from the "zpl" section of the same
                    // defaults file.
                    string ObjectName = "zpl";
                    this.stopBit = objDeviceconfig.ReadProperty(ObjectName, constStopBits);
                    this.dataBits = objDeviceconfig.ReadProperty(ObjectName, constDataBits);
                    this.parity = objDeviceconfig.ReadProperty(ObjectName, constParity);
                    this.flowControl = objDeviceconfig.ReadProperty(ObjectName, constFlowControl);
                    this.bitsPerSec = objDeviceconfig.ReadProperty(ObjectName, constBaudRate);
                    this.portName = objDeviceconfig.ReadProperty(ObjectName, constPortName);
                    this.portNumber = objDeviceconfig.ReadProperty(ObjectName, constPortNumber);
                    this.parOutBufSize = objDeviceconfig.ReadProperty(ObjectName, constParOutBufSize);

                    cmbStopBits.Text = this.stopBit;
                    cmbDataBits.Text = this.dataBits;
                    // As in the CPCL branch, only a default of "0" resets the parity selection.
                    if (parity == "0")
                    { cmbParity.SelectedIndex = 0; }

                    if (flowControl == "0")
                    { cmbFlowCtrl.SelectedIndex = 0; }

                    cmbBitsPerSec.Text = bitsPerSec; 
                    txtPortNumber.Text = this.portNumber;
                    txtParOutBufSize.Text = this.parOutBufSize;
                    // Network fields are cleared the same way for ZPL printers.
                    txtDNSName.Text = String.Empty;
                    cmbIPAddress.Text = String.Empty;
                    mkdIPAddress.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
