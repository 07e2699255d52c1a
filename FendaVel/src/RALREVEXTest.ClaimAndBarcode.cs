/*
 * Drives a POS for .NET PosPrinter from a Windows Forms test form: selecting the service object
 * type, claiming, enabling, async mode, bitmap and barcode printing, data validation and device
 * error reporting. Every handler works on the shared objPOSPrinter and currentStation fields, and
 * most first call ChkPrinterOpen, so OpenPrinter has to run before them; claiming and enabling
 * come before printing. Properties that the base PosPrinter type may not expose (printer lists,
 * AsyncMode, PrnLogicalName) are reached by reflection and skipped when absent. The handlers share
 * one catch pattern: PosControlException goes to RaiseException, a reflection invocation failure
 * gets a list of likely causes, and anything else shows its raw message.
 */
using Microsoft.PointOfService;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace FendaVel
{
    public partial class RALREVEXTest : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the printer list for the chosen service object type, or resets the form when the
        /// printer manager option is off.
        /// </summary>
        private void cmbSOType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (PrnMgrEnable.Checked == true)
                {
                    if ((this.ChkPrinterOpen()) == true)
                    {
                        string printerList = string.Empty;
                        // Only "CPCL" and "ZPL" have cases; any other selection leaves the printer
                        // combo and buttons unchanged.
                        switch (cmbSOType.SelectedItem.ToString())
                        {
                            case "CPCL":
                                // The list comes from a property looked up by name at run time, so
                                // a service object without it is skipped silently rather than
                                // failing to compile or throw.
                                PropertyInfo cppinfo = objPOSPrinter.GetType().GetProperty("AvalibleCPCLPrinters");
                                if (cppinfo != null)
                                {
                                    printerList = cppinfo.GetValue(objPOSPrinter, null).ToString();
                                    this.AddPrinterstoCombo(printerList);
                                    // Bitmap storage and rotated printing are turned off for both
                                    // label languages once their printer list is loaded.
                                    btnSetBitmap.Enabled = false;
                                    btnRotatePrint.Enabled = false;
                                }
                                break;
                            case "ZPL":
                                PropertyInfo zplpinfo = objPOSPrinter.GetType().GetProperty("AvalibleZPLPrinters");
                                if (zplpinfo != null)
                                {
                                    printerList = zplpinfo.GetValue(objPOSPrinter, null).ToString();
                                    this.AddPrinterstoCombo(printerList);
                                    btnSetBitmap.Enabled = false;
                                    btnRotatePrint.Enabled = false;
                                }
                                break;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No remote connection is established", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The return still runs the finally block, so the cursor is reset even on
                        // this early exit.
                        return;
                    }
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A new explorer is built, and the printers reloaded, only when one already
                    // exists and an item is selected.
                    if (null != objPosExplorer)
                    {
                        objPosExplorer = new Microsoft.PointOfService.PosExplorer(this);
                        if (cmbSOType.SelectedIndex >= 0)
                        {
                            LoadPOSPrinters();
                        }
                    }
                    this.btnOpen.Enabled = true;
                    // Dropping the printer reference means later handlers see no open printer
                    // until the Open button is used again.
                    objPOSPrinter = null;
                    this.sbRALREVEX.Text = "Vendor OPOS Test Application";
                }
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns a device error into a message box and, when a message was chosen, tells the
        /// service object to continue input.
        /// </summary>
        private void objPOSPrinter_ErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            string strResponse = string.Empty;
            // The extended code is compared as text, so 201 maps to cover open and 202 or 203 to
            // out of paper.
            switch (e.ErrorCodeExtended.ToString())
            {
                case "201":
                    strResponse = " Printer Cover open";
                    break;
                case "202":
                    strResponse = "Out of Paper";
                    break;
                case "203":
                    strResponse = " Out of Paper";
                    break;
                default:
                    // Both codes are compared through their enum names; only Illegal produces a
                    // message in the default case.
                    if (e.ErrorCode.ToString() == ErrorCode.Illegal.ToString())
                    {
                        strResponse = "Invalid pararmeter";
                    }
                    break;
            }
            // With an empty message no box is shown and ErrorResponse keeps whatever value the
            // event arrived with.
            if (strResponse.Length > 0)
            {
                MessageBox.Show(strResponse, "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.ErrorResponse = ErrorResponse.ContinueInput;
            }
        }

        /// <summary>
        /// Prints a bitmap file chosen by the user at the current station with the alignment picked
        /// in cmbBitmapAlign.
        /// </summary>
        private void btnPrintBitmap_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.ChkPrinterOpen()) == false)
                {
                    MessageBox.Show("OPOS Printer not opened", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                OpenFileDialog openfiledialog = new OpenFileDialog();
                // CPCL offers only .bmp files; other types also allow .grf images.
                if (cmbSOType.SelectedItem.ToString() == "CPCL")
                {
                    openfiledialog.Filter = @"Bitmap Files(*.bmp)|*.bmp";
                }
                else
                {
                    openfiledialog.Filter = @"Bitmap Files(*.bmp)|*.bmp|Image Files(*.grf)|*.grf";
                }
                // The starting value is always replaced by the switch; any text other than LEFT or
                // RIGHT gives centre alignment.
                int alignment = 1;
                switch (cmbBitmapAlign.SelectedItem.ToString().ToUpper())
                {
                    case "LEFT":
                        alignment = PosPrinter.PrinterBitmapLeft;
                        break;
                    case "RIGHT":
                        alignment = PosPrinter.PrinterBitmapRight;
                        break;
                    default:
                        alignment = PosPrinter.PrinterBitmapCenter;
                        break;
                }
                // Width stays 1 unless the type is CPCL, where the image is opened to read its
                // pixel width; a 384-pixel-wide bitmap passes 384.
                int prnWidth = 1;
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (cmbSOType.SelectedItem.ToString() == "CPCL")
                    {
                        Bitmap img = new Bitmap(openfiledialog.FileName.ToString());
                        prnWidth = img.Width;
                    }
                    // Page mode settings are applied before the print call so the bitmap is placed
                    // under the current page layout.
                    this.SetPageModeProperty();
                    objPOSPrinter.PrintBitmap(this.currentStation, openfiledialog.FileName.ToString(), prnWidth, alignment);
                }
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stores a bitmap file under the number typed in txtBitmapNumber, then moves the number on
        /// by one for the next assignment.
        /// </summary>
        private void btnSetBitmap_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.ChkPrinterOpen()) == false)
                {
                    MessageBox.Show("OPOS Printer not opened", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // An empty number field shows an error-provider hint and stops before any dialog
                // opens.
                if (txtBitmapNumber.Text.Trim().Length <= 0)
                {
                    this.prov.SetError(txtBitmapNumber, "Enter Bitmap Number (1 - 20)");
                    txtBitmapNumber.Focus();
                    return;
                }
                int alignment = 1;
                switch (cmbSetBitmap.SelectedItem.ToString().ToUpper())
                {
                    case "LEFT":
                        alignment = PosPrinter.PrinterBitmapLeft;
                        break;
                    case "RIGHT":
                        alignment = PosPrinter.PrinterBitmapRight;
                        break;
                    default:
                        alignment = PosPrinter.PrinterBitmapCenter;
                        break;
                }
                OpenFileDialog openfiledialog = new OpenFileDialog();
                if (cmbSOType.SelectedItem.ToString() == "CPCL")
                {
                    openfiledialog.Filter = @"Bitmap Files(*.bmp)|*.bmp";
                }
                else
                {
                    openfiledialog.Filter = @"Bitmap Files(*.bmp)|*.bmp|Image Files(*.grf)|*.grf";
                }
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    // ZPL passes a width of 1 and shows no confirmation; every other type measures
                    // the image width and reports success.
                    if (cmbSOType.SelectedItem.ToString() == "ZPL")
                    {
                        // A non-numeric number field raises a format exception here, which ends in
                        // the generic message branch.
                        objPOSPrinter.SetBitmap(Convert.ToInt32(txtBitmapNumber.Text.Trim()), this.currentStation, openfiledialog.FileName.ToString(), 1, alignment);
                    }
                    else
                    {
                        Bitmap img = new Bitmap(openfiledialog.FileName.ToString());
                        int prnWidth = img.Width;
                        objPOSPrinter.SetBitmap(Convert.ToInt32(txtBitmapNumber.Text.Trim()), this.currentStation, openfiledialog.FileName.ToString(), prnWidth, alignment);
                        MessageBox.Show("Bitmap is successfully assigned for bitmap Number " + txtBitmapNumber.Text, "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The number is moved up by one and capped at 20: 5 becomes 6, and 20 becomes
                    // 21 and is capped back to 20.
                    int iNewVal = Convert.ToInt32(txtBitmapNumber.Text) + 1;
                    if (iNewVal > 20)
                    {
                        iNewVal = 20;
                    }
                    txtBitmapNumber.Text = iNewVal.ToString();
                }
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Asks the service object whether the trimmed text in txtPrintData can be printed at the
        /// current station, without printing it.
        /// </summary>
        private void btnValidateData_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set before the checks, and the finally block resets it even
                // when an early return is taken.
                this.Cursor = Cursors.WaitCursor;
                if ((this.ChkPrinterOpen()) == false)
                {
                    MessageBox.Show("OPOS Printer not opened", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtPrintData.Text.Trim().Length <= 0)
                {
                    this.prov.SetError(txtPrintData, "Enter print data");
                    txtPrintData.Focus();
                    return;
                }
                // A rejection surfaces as an exception, so no message appears when the data is
                // accepted.
                objPOSPrinter.ValidateData(this.currentStation, txtPrintData.Text.Trim());
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Enables or disables the device to match the checkbox, using enableFlag to undo the tick
        /// when the change cannot be applied.
        /// </summary>
        private void chkDeviceEnabled_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A true enableFlag on entry means the call was caused by the form resetting the
                // box, so the device is left alone.
                if (enableFlag == false)
                {
                    if ((this.ChkPrinterOpen()) == false)
                    {
                        MessageBox.Show("OPOS Printer not opened", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Raising the flag before returning makes the finally block untick the box
                        // and clear the flag again.
                        enableFlag = true;
                        return;
                    }
                    if (this.chkDeviceEnabled.Checked == true)
                    {
                        this.EnablePrinter();
                        // The property log after enabling runs only when logSwitch reads ON, in
                        // any letter case.
                        if (logSwitch.ToUpper() == "ON")
                        {
                            this.DoPropertiesLogAfterEnable();
                        }
                        btnSetProp.Enabled = true;
                        // PageModeArea holds width in X and height in Y, which fill the width and
                        // height fields.
                        this.txtPgHeight.Text = objPOSPrinter.PageModeArea.Y.ToString();
                        this.txtPgWidth.Text = objPOSPrinter.PageModeArea.X.ToString();
                        bool result = false;
                        if (chkAsync.Checked == true)
                        {
                            result = true;
                        }
                        // AsyncMode is set from the checkbox right after enabling, and only when
                        // the service object exposes that property.
                        PropertyInfo formInfo2 = objPOSPrinter.GetType().GetProperty("AsyncMode");
                        if (formInfo2 != null)
                        {
                            formInfo2.SetValue(objPOSPrinter, result, null);
                        }
                        // A DirectIO handler is attached on each enable; disabling does not remove
                        // it here.
                        objPOSPrinter.DirectIOEvent += new DirectIOEventHandler(objPOSPrinter_DirectIOEvent);
                        txtCharSet.Text = objPOSPrinter.CharacterSet.ToString();
                    }
                    else
                    {
                        // After disabling, the transaction and page mode boxes are made usable
                        // again and cleared, and property setting is locked.
                        this.DisablePrinter();
                        chkTransaction.Enabled = true;
                        chkTransaction.Checked = false;
                        chkPageModeOn.Enabled = true;
                        chkPageModeOn.Checked = false;
                        btnSetProp.Enabled = false;
                    }
                }
                else
                {
                    enableFlag = true;
                }
                sbRALREVEX.Text = chkDeviceEnabled.Checked ? "Printer Enabled" : "Printer Disabled";
            }
            catch (Exception ex)
            {
                // Unticking the box on failure raises CheckedChanged again when its value changes;
                // with enableFlag still false that call takes the disable branch.
                this.chkDeviceEnabled.Checked = false;
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Unticking while the flag is up can re-enter this handler, which then sees the
                // flag and leaves the device alone; the flag is cleared afterwards.
                if (enableFlag == true)
                {
                    this.chkDeviceEnabled.Checked = false;
                    enableFlag = false;
                }
            }
        }

        /// <summary>
        /// Claims the open printer for exclusive use with a one-second timeout, then unlocks the
        /// transaction and page mode options.
        /// </summary>
        private void btnClaim_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if ((this.ChkPrinterOpen()) == false)
                {
                    MessageBox.Show("OPOS Printer not opened", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // ClaimPrinter throws a PosControlException if the printer is already claimed, so
                // a second click ends in RaiseException.
                this.ClaimPrinter(1000);
                this.chkTransaction.Enabled = true;
                this.chkTransaction.Checked = false;
                chkPageModeOn.Enabled = true;
                chkPageModeOn.Checked = false;
                // The claim button stays disabled after success so the claim is not requested
                // twice from here.
                btnClaim.Enabled = false;
                sbRALREVEX.Text = "Printer Claimed";
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the Async checkbox into the printer's AsyncMode property, guarded by asynFlag in
        /// the same way enableFlag guards device enabling.
        /// </summary>
        private void chkAsync_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (asynFlag == false)
                {
                    // With no printer object the tick only changes the box; the value is applied
                    // again when the device is enabled.
                    if (objPOSPrinter != null)
                    {
                        bool result = false;
                        if (chkAsync.Checked == true)
                        {
                            result = true;
                        }
                        PropertyInfo formInfo2 = objPOSPrinter.GetType().GetProperty("AsyncMode");
                        if (formInfo2 != null)
                        {
                            formInfo2.SetValue(objPOSPrinter, result, null);
                        }
                    }
                }
                else
                {
                    // This branch only keeps the flag raised; the finally block then unticks the
                    // box and clears the flag.
                    asynFlag = true;
                }

            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                if (asynFlag == true)
                {
                    this.chkAsync.Checked = false;
                    asynFlag = false;
                }
            }
        }

        /// <summary>
        /// Prints the text in txtBarcodeData as a barcode using the current symbology, size,
        /// alignment and text position.
        /// </summary>
        private void btnBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if ((this.ChkPrinterOpen()) == false)
                {
                    MessageBox.Show("OPOS Printer not opened", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Data, width and height must each be non-empty; the first empty one gets the
                // error hint and focus, and nothing is printed.
                if (txtBarcodeData.Text.Trim().Length <= 0)
                {
                    this.prov.SetError(txtBarcodeData, "Enter Barcode data");
                    txtBarcodeData.Focus();
                    return;
                }
                if (txtBarWidth.Text.Trim().Length <= 0)
                {
                    this.prov.SetError(txtBarWidth, "Enter Barcode Width");
                    txtBarWidth.Focus();
                    return;
                }
                if (txtBarcodeHeight.Text.Trim().Length <= 0)
                {
                    this.prov.SetError(txtBarcodeHeight, "Enter Barcode height");
                    txtBarcodeHeight.Focus();
                    return;
                }
                // Any alignment text other than LEFT or RIGHT prints the barcode centred.
                int alignment = 0;
                switch (cmbBarcodeAlignment.SelectedItem.ToString().ToUpper())
                {

                    case "LEFT":
                        alignment = PosPrinter.PrinterBarCodeLeft;
                        break;

                    case "RIGHT":
                        alignment = PosPrinter.PrinterBarCodeRight;
                        break;
                    default:
                        alignment = PosPrinter.PrinterBarCodeCenter;
                        break;
                }
                this.SetPageModeProperty();
                // Height comes before width in this call, matching the PrintBarCode parameter
                // order; non-numeric sizes raise a format exception.
                objPOSPrinter.PrintBarCode(this.currentStation, txtBarcodeData.Text.Trim().ToString(), CurrentSymbology, Convert.ToInt32(txtBarcodeHeight.Text), Convert.ToInt32(txtBarWidth.Text), alignment, barcodeTxtPosition);
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    this.RaiseException((PosControlException)ex);
                }
                else if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "Vendor OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the symbology list with 29 fixed names; clearing first keeps repeated calls
        /// from adding duplicate entries.
        /// </summary>
        private void LoadBarcodeSymbology()
        {
            cmbBarSymbology.Items.Clear();
            cmbBarSymbology.Items.Add("Codabar");
            cmbBarSymbology.Items.Add("Code128");
            cmbBarSymbology.Items.Add("Code128Parsed");
            cmbBarSymbology.Items.Add("Code39");
            cmbBarSymbology.Items.Add("Code93");
            cmbBarSymbology.Items.Add("Ean128");
            cmbBarSymbology.Items.Add("Ean13S");
            cmbBarSymbology.Items.Add("Ean8S");
            cmbBarSymbology.Items.Add("EanJan13");
            cmbBarSymbology.Items.Add("EanJan8");
            cmbBarSymbology.Items.Add("Itf");
            cmbBarSymbology.Items.Add("Maxicode");
            cmbBarSymbology.Items.Add("Pdf417");
            cmbBarSymbology.Items.Add("Gs1DataBar");
            cmbBarSymbology.Items.Add("Gs1DataBarExpanded");
            cmbBarSymbology.Items.Add("TF");
            cmbBarSymbology.Items.Add("Upca");
            cmbBarSymbology.Items.Add("Upcas");
            cmbBarSymbology.Items.Add("Upcd1");
            cmbBarSymbology.Items.Add("Upcd2");
            cmbBarSymbology.Items.Add("Upcd3");
            cmbBarSymbology.Items.Add("Upcd4");
            cmbBarSymbology.Items.Add("Upcd5");
            cmbBarSymbology.Items.Add("Ocra");
            cmbBarSymbology.Items.Add("Ocrb");
            cmbBarSymbology.Items.Add("Upce");
            cmbBarSymbology.Items.Add("Upces");
            cmbBarSymbology.Items.Add("QRCode");
            cmbBarSymbology.Items.Add("DataMatrix");
        }



        /// <summary>
        /// Create instance and opens the specified OPOS printer
        /// </summary>
        /// <param name="logicalName">LogicalName of the printer</param>
        public void OpenPrinter(string logicalName)
        {
            // Creates the service object for the logical name, records its name, sets its printer
            // name, and opens it.
            try
            {
                DeviceInfo deviceinfo = objPosExplorer.GetDevice(DeviceType.PosPrinter, logicalName);
                // The service object name is kept in a field before the instance is created, so it
                // is recorded even if creating or opening fails.
                serviceObjectName = deviceinfo.ServiceObjectName;
                objPOSPrinter = (Microsoft.PointOfService.PosPrinter)objPosExplorer.CreateInstance(deviceinfo);

                PropertyInfo formInfo = objPOSPrinter.GetType().GetProperty("PrnLogicalName");
                if (formInfo != null)
                {
                    // The value comes from the selected printer in cmbPrinter, not from
                    // logicalName, and is set only when the property exists, always before Open.
                    formInfo.SetValue(objPOSPrinter, cmbPrinter.SelectedItem.ToString(), null);
                }

                objPOSPrinter.Open();
            }
            catch (Exception e)
            {
                // Any failure goes to the caller, whose catch block shows it to the user.
                throw e;
            }
        }

        /// <summary>
        /// Claims the exclusive-use of the printer
        /// </summary>
        /// <param name="timeoutPeriod">time out value</param>
        public void ClaimPrinter(int timeoutPeriod)
        {
            try
            {
                // An existing claim is reported as a PosControlException with ErrorCode.Claimed,
                // so callers treat it like a device error.
                if (objPOSPrinter.Claimed == true)
                {
                    throw new Microsoft.PointOfService.PosControlException("Printer is already claimed", ErrorCode.Claimed);
                }
                // Claim waits up to timeoutPeriod milliseconds for exclusive access.
                objPOSPrinter.Claim(timeoutPeriod);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Enables the OPOS printer
        /// </summary>
        private void EnablePrinter()
        {
            try
            {
                // Enabling is needed before the printer accepts output; failures go to the caller.
                objPOSPrinter.DeviceEnabled = true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Disables the OPOS printer
        /// </summary>
        private void DisablePrinter()
        {
            try
            {
                objPOSPrinter.DeviceEnabled = false;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Prints the normal data to the specified print station 
        /// </summary>
        /// <param name="currentStation">Receipt or Journal or Two receipt Journal</param>
        /// <param name="data">data to be printed</param>
        private void PrintNormal(string currentStation, string data)
        {
            try
            {
                // Resolving the station also updates the currentStation field that other print
                // calls use.
                Microsoft.PointOfService.PrinterStation station = GetPrinterStation(currentStation);
                objPOSPrinter.PrintNormal(station, data);
            }
            catch (Exception e)

            {
                throw e;
            }
        }

        /// <summary>
        /// Get the Printer station based on user selection
        /// </summary>
        /// <param name="currStation">Receipt or Journal or TwoReceiptJournal </param>
        /// <returns>Station (Receipt or Journal or TwoReceiptJournal)</returns>
        private Microsoft.PointOfService.PrinterStation GetPrinterStation(string currStation)
        {
            try
            {
                // The match ignores letter case; "receipt" gives Receipt, and text matching no
                // case leaves currentStation as it was and returns that earlier value.
                switch (currStation.ToUpper())
                {
                    case "RECEIPT":
                        currentStation = Microsoft.PointOfService.PrinterStation.Receipt;
                        break;
                    case "JOURNAL":
                        currentStation = Microsoft.PointOfService.PrinterStation.Journal;
                        break;
                    case "TWORECEIPTJOURNAL":
                        currentStation = Microsoft.PointOfService.PrinterStation.TwoReceiptJournal;
                        break;
                }
                // The field is returned rather than a local, so each call changes the station seen
                // by every other print method.
                return currentStation;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
