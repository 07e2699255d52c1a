/*
 * Handles field events on the printer configuration form. Network discovery fills the IP list with
 * printers whose product name matches the selected device. Key-press handlers drop unwanted
 * characters, bring the owning tab page forward and sometimes show an error, while text-changed
 * handlers clear those errors and enable Cancel. The unit combo handler converts the four
 * label-geometry boxes between units by going through dots first, keeping units, lastUnits,
 * unitChangeCount, flagPressed and the *Entry strings between calls. Most handlers catch
 * exceptions and show them in a message box titled with the version.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms;    // For MessageBox class
using Microsoft.Win32;
using DalleNia.Discovery;

namespace DeviceManager
{
    public partial class DeviceManager : System.Windows.Forms.Form
    {
        #region Ethernet Logic

        /// <summary>
        /// Runs a network discovery and lists the addresses of printers whose PRODUCT_NAME contains
        /// the first word of the device name. The finally block sets the not-found error whenever
        /// the list ends empty, including after an exception.
        /// </summary>
        private void btnIPSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                lblIPSearch.Visible = true;
                lblIPSearch.Text = "Please Wait...";
                // Refresh paints the label right away instead of waiting for the message loop,
                // which does not run again until this handler returns.
                lblIPSearch.Refresh();
                btnCancel.Enabled = true;
                // Clearing the list and both address fields first means a search that finds
                // nothing leaves no stale address behind.
                cmbIPAddress.Items.Clear();
                cmbIPAddress.Text = String.Empty;
                mkdIPAddress.Text = String.Empty;
                String zbrValue = String.Empty;
                // Runs before the filter loop below, which branches on serviceObjectName.
                SetSOName();
                // Takes the text before the first space, so "AB123 Label" gives "AB123". An empty
                // device name gives an empty string, and since Contains("") is true, every product
                // name then passes the name test.
                zbrValue = cmbDeviceName.Text.ToString().Split(' ')[0];
                //Function to search the IP Address using Zebra Networking  SDK
                cmbIPAddress.Items.Clear();
                // discPrn is emptied here and then filled by StartIPSearch through the ref
                // argument, so the loop only sees printers from this search.
                discPrn.Clear();
                ClearPrinterInfo();
                int index = 0;
                IPSearch_ZBR ipSearchZBR = new IPSearch_ZBR();
                ipSearchZBR.StartIPSearch(ref discPrn);
                foreach (DiscoveredPrinterNetwork printer in discPrn)
                {
                    // The indexer throws when a printer reports no PRODUCT_NAME. The catch below
                    // then shows the message and skips the remaining printers, while addresses
                    // already added stay in the list.
                    Dictionary<string, string> descriptors = printer.DiscoveryDataMap;
                    string printerAddress = printer.Address;
                    string productName = descriptors["PRODUCT_NAME"];
                    index++;
                   
                    // Under ZPLSO, a name matches if it contains zbrValue and also contains either
                    // "Plus" or "ZP". Under any other service object, a name matches only if it
                    // contains zbrValue and does not contain "ZP". For example, "AB123 Plus"
                    // matches only under ZPLSO.
                    if (serviceObjectName == "ZPLSO")
                    {
                        if (productName.Contains(zbrValue) && productName.Contains("Plus"))
                        {//Addded to avoid with same Name for 400dpi//
                            cmbIPAddress.Items.Add(printerAddress);
                        }
                        else if (productName.Contains("ZP") && productName.Contains(zbrValue))
                        {
                            cmbIPAddress.Items.Add(printerAddress);
                        }
                    }
                    else
                    {
                        if (!productName.Contains("ZP") && productName.Contains(zbrValue))
                            cmbIPAddress.Items.Add(printerAddress);
                    }

                }
                // Selecting the first entry puts that address in the combo text so it can be used
                // without a further click.
                if (cmbIPAddress.Items.Count > 0)
                {
                    cmbIPAddress.SelectedIndex = 0;
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                this.Cursor = Cursors.Default;
                lblIPSearch.Text = String.Empty;

                // This runs after both success and failure, so the error state always reflects the
                // final list count.
                if (cmbIPAddress.Items.Count == 0)
                {
                    lblErrorMsg.Text = "Zebra OPOS Printer not found";
                    dmErrorProvider.SetError(cmbIPAddress, "Zebra OPOS Printer not found");
                }
                else
                {
                    lblErrorMsg.Text = String.Empty;
                    dmErrorProvider.SetError(cmbIPAddress, String.Empty);
                }
            }
        }

        /// <summary>
        /// Accepts digits, '.' and backspace (char 8) and swallows any other key. It does not limit
        /// the number of dots or the size of each part, so a string such as "999..1" can still be
        /// typed.
        /// </summary>
        private void cmbIPAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (!System.Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 8)
                {
                    e.Handled = true;
                    // Brings tab page 1 forward so the focus call lands on a visible control.
                    tabctrlMain.SelectedIndex = 1;
                    cmbIPAddress.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Typing in the box removes any earlier logical-name error and enables Cancel so the edit
        /// can be undone.
        /// </summary>
        private void txtLogicalName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                dmErrorProvider.SetError(txtLogicalName, String.Empty);
                lblErrorMsg.Text = String.Empty;
                btnCancel.Enabled = true;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Allows letters, digits, backspace, space, underscore and hyphen and swallows everything
        /// else without showing an error.
        /// </summary>
        private void txtLogicalName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Set for every key, including keys that are rejected below.
                logicalNameChange = true;
                if (!System.Char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-')
                {
                    e.Handled = true;
                    tabctrlMain.SelectedIndex = 0;
                    txtLogicalName.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void txtLabelLength_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                dmErrorProvider.SetError(txtLabelLength, String.Empty);
                lblErrorMsg.Text = String.Empty;
                btnCancel.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A space is swallowed silently, while any other character except digits, backspace and
        /// '-' is swallowed and also flagged as invalid. The '-' key is accepted anywhere in the
        /// text, so "5-" can be typed.
        /// </summary>
        private void txtDarkness_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    tabctrlMain.SelectedIndex = 2;
                    txtDarkness.Focus();
                    btnCancel.Enabled = true;
                }
                else if (!System.Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-')
                {
                    e.Handled = true;
                    tabctrlMain.SelectedIndex = 2;
                    dmErrorProvider.SetError(txtDarkness, "Invalid Darkness");
                    lblErrorMsg.Text = "Invalid Darkness";
                    txtDarkness.Focus();
                    btnCancel.Enabled = true;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Converts the label length, page width and label home boxes from the previous unit to the
        /// newly selected one in two stages. First it scales to dots (Cm ×80, Inches ×200, Mm ×8)
        /// and passes the results through ForRoundOff. Then it divides by the target factor. The
        /// Dots branch implies index 0 is Cm, 1 Dots, 2 Inches and 3 Mm.
        /// </summary>
        private void cmbUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                string currentValue = String.Empty;
                string previousValue = String.Empty;
                // Counts selection changes. Outside Update mode, the first change leaves
                // currentValue empty, so units is cleared and the next change falls back to
                // lastUnits as the previous unit.
                unitChangeCount++;

                dmErrorProvider.SetError(cmbUnits, String.Empty);
                lblErrorMsg.Text = String.Empty;
                btnCancel.Enabled = true;

                // Compared case-insensitively. In Update mode, the previous unit comes from units
                // and the new unit comes straight from the combo, so conversion already takes
                // effect on the first change.
                if (btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim())
                {
                    previousValue = units.Trim();
                    labelLengthEntry = labelLength.ToString().Trim();
                    pageWidthEntry = pageWidth.ToString().Trim();
                    labelHomeLeftEntry = lHomeLeft.ToString().Trim();
                    labelHomeTopEntry = lHomeTop.ToString().Trim();
                    currentValue = cmbUnits.Text.ToString().Trim();
                    units = currentValue;
                    labelLengthEntry = txtLabelLength.Text.ToString();
                    pageWidthEntry = txtPageWidth.Text.ToString();
                    labelHomeLeftEntry = txtLabelHomeLeft.Text.ToString();
                    labelHomeTopEntry = txtLabelHomeTop.Text.ToString();
                    units = currentValue;
                }
                else
                {
                    previousValue = units;
                    // Falls back to lastUnits, which holds the unit shown at the end of the last
                    // change, when units has been cleared.
                    if (previousValue.Trim().Length == 0)
                    {
                        previousValue = lastUnits;
                    }
                    // From the second change on, the new unit is the combo text, or "Cm" when the
                    // combo text is blank. On the first change, currentValue stays empty, so units
                    // is cleared.
                    if (unitChangeCount >= 2)
                    {
                        currentValue = cmbUnits.Text.ToString().Trim();
                        if (currentValue.Trim().Length == 0)
                        {
                            currentValue = "Cm";
                        }
                    }
                    labelLengthEntry = txtLabelLength.Text.ToString();
                    pageWidthEntry = txtPageWidth.Text.ToString();
                    labelHomeLeftEntry = txtLabelHomeLeft.Text.ToString();
                    labelHomeTopEntry = txtLabelHomeTop.Text.ToString();
                    units = currentValue;

                }
                // flagPressed is set by the label-home key-press handlers. Once it is set, the
                // entries and units are always taken from the current boxes and combo, whatever
                // the mode.
                if (flagPressed == true)
                {
                    labelLengthEntry = txtLabelLength.Text.ToString();
                    pageWidthEntry = txtPageWidth.Text.ToString();
                    labelHomeLeftEntry = txtLabelHomeLeft.Text.ToString();
                    labelHomeTopEntry = txtLabelHomeTop.Text.ToString();
                    currentValue = cmbUnits.Text.ToString().Trim();
                    units = currentValue;
                }
                // A lone "." would make Convert.ToDecimal throw, so it is read as zero instead.
                if (labelLengthEntry == ".")
                {
                    labelLengthEntry = "0.0";
                }
                if (pageWidthEntry == ".")
                {
                    pageWidthEntry = "0.0";

                }
                if (labelHomeLeftEntry == ".")
                {
                    labelHomeLeftEntry = "0.0";
                }
                if (labelHomeTopEntry == ".")
                {
                    labelHomeTopEntry = "0.0";
                }


                // Conversion only happens when a unit is selected and all four boxes are
                // non-empty. Otherwise the text stays as typed, but the fields below are still
                // updated from it.
                if (cmbUnits.SelectedIndex >= 0 && txtLabelLength.Text != string.Empty && txtPageWidth.Text != string.Empty && txtLabelHomeLeft.Text != string.Empty && txtLabelHomeTop.Text != string.Empty)
                {
                    // Example: 2 Inches becomes 2 × 200 = 400 dots here. If ForRoundOff returns
                    // 400, the Dots branch with index 3 then gives 400 / 8 = 50 mm. Each matching
                    // branch rewrites previousValue to "Dots" so the second stage divides from
                    // dots.
                    if (previousValue == "Cm")
                    {
                        txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) * 80);
                        txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) * 80);
                        txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) * 80);
                        txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) * 80);
                        previousValue = "Dots";
                    }
                    else if (previousValue == "Inches")
                    {
                        txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) * 200);
                        txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) * 200);
                        txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) * 200);
                        txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) * 200);
                        previousValue = "Dots";

                    }
                    else if (previousValue == "Mm")
                    {
                        txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) * 8);
                        txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) * 8);
                        txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) * 8);
                        txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) * 8);
                        previousValue = "Dots";
                    }
                    
                    labelLengthEntry = Convert.ToString(ForRoundOff(txtLabelLength.Text));
                    pageWidthEntry = Convert.ToString(ForRoundOff(txtPageWidth.Text));
                    labelHomeLeftEntry = Convert.ToString(ForRoundOff(txtLabelHomeLeft.Text));
                    labelHomeTopEntry = Convert.ToString(ForRoundOff(txtLabelHomeTop.Text));
                    // The first stage compares case-sensitively, so the second stage usually lands
                    // in the Dots branch. The Inches and Mm branches here are reached only when
                    // previousValue matched none of the first stage's exact names, for example a
                    // different capitalisation.
                    if (previousValue == "Cm")
                    {

                        switch (cmbUnits.SelectedIndex)
                        {
                            case 0:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry));
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry));
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry));
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry));
                                break;
                            case 1:
                                txtLabelLength.Text = Convert.ToString((Convert.ToInt32(labelLengthEntry)) * 80);
                                txtPageWidth.Text = Convert.ToString((Convert.ToInt32(pageWidthEntry)) * 80);
                                txtLabelHomeLeft.Text = Convert.ToString((Convert.ToInt32(labelHomeLeftEntry)) * 80);
                                txtLabelHomeTop.Text = Convert.ToString((Convert.ToInt32(labelHomeTopEntry)) * 80);
                                break;
                            case 2:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDouble(labelLengthEntry) * 2.5);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDouble(pageWidthEntry) * 2.5);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDouble(labelHomeLeftEntry) * 2.5);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDouble(labelHomeTopEntry) * 2.5);
                                break;
                            case 3:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) / 10);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) / 10);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) / 10);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) / 10);
                                break;
                        }
                    }
                    else if (previousValue.ToUpper().Trim() == "Dots".ToUpper().Trim())
                    {
                        switch (cmbUnits.SelectedIndex)
                        {
                            case 0:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) / 80);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) / 80);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) / 80);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) / 80);
                                break;
                            case 1:
                                txtLabelLength.Text = Convert.ToString(Convert.ToInt32(labelLengthEntry));
                                txtPageWidth.Text = Convert.ToString(Convert.ToInt32(pageWidthEntry));
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToInt32(labelHomeLeftEntry));
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToInt32(labelHomeTopEntry));
                                break;
                            case 2:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) / 200);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) / 200);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) / 200);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) / 200);
                                break;
                            case 3:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) / 8);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) / 8);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) / 8);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) / 8);
                                break;
                        }
                    }
                    else if (previousValue.ToUpper().Trim() == "Inches".ToUpper().Trim())
                    {

                        switch (cmbUnits.SelectedIndex)
                        {
                            case 0:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDouble(labelLengthEntry) / 2.5);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDouble(pageWidthEntry) / 2.5);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDouble(labelHomeLeftEntry) / 2.5);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDouble(labelHomeTopEntry) / 2.5);
                                break;
                            case 1:
                                txtLabelLength.Text = Convert.ToString(Convert.ToInt32(labelLengthEntry) * 200);
                                txtPageWidth.Text = Convert.ToString(Convert.ToInt32(pageWidthEntry) * 200);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToInt32(labelHomeLeftEntry) * 200);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToInt32(labelHomeTopEntry) * 200);
                                break;
                            case 2:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry));
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry));
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry));
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry));
                                break;
                            case 3:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) * 25);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) * 25);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) * 25);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) * 25);
                                break;
                        }
                    }
                    else if (previousValue.ToUpper().Trim() == "Mm".ToUpper().Trim())
                    {
                        switch (cmbUnits.SelectedIndex)
                        {
                            case 0:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) * 10);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) * 10);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) * 10);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) * 10);
                                break;
                            case 1:
                                txtLabelLength.Text = Convert.ToString((Convert.ToInt32(labelLengthEntry)) * 8);
                                txtPageWidth.Text = Convert.ToString((Convert.ToInt32(pageWidthEntry)) * 8);
                                txtLabelHomeLeft.Text = Convert.ToString((Convert.ToInt32(labelHomeLeftEntry)) * 8);
                                txtLabelHomeTop.Text = Convert.ToString((Convert.ToInt32(labelHomeTopEntry)) * 8);
                                break;
                            case 2:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry) / 25);
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry) / 25);
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry) / 25);
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry) / 25);
                                break;
                            case 3:
                                txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(labelLengthEntry));
                                txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(pageWidthEntry));
                                txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(labelHomeLeftEntry));
                                txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(labelHomeTopEntry));
                                break;
                        }

                    }
                }
                // Stores the converted text so the next change in Update mode reads these values
                // as its starting point.
                labelLength = txtLabelLength.Text.ToString();
                pageWidth = txtPageWidth.Text.ToString();
                lHomeLeft = txtLabelHomeLeft.Text.ToString();
                lHomeTop = txtLabelHomeTop.Text.ToString();

                // The suffix labels show the unit in lower case, so "Inches" is shown as "inches".
                lblLabelHomeLeftUnit.Text = cmbUnits.Text.ToLower().ToString();
                lblLabelHomeTopUnit.Text = cmbUnits.Text.ToLower().ToString();
                lblLabellengthUnit.Text = cmbUnits.Text.ToLower().ToString();
                lblPageWidthUnit.Text = cmbUnits.Text.ToLower().ToString();
                string printerModel = cmbDeviceName.Text.ToString();
                objReadPrinterNames.GetPrinterLanguage(printerModel);
                int value = cmbPrintSpeed.SelectedIndex;
                int speedValue = Convert.ToInt32(value.ToString());
                // Assigned only after everything above has run without throwing, so a failed
                // conversion leaves lastUnits at the earlier unit.
                lastUnits = cmbUnits.Text.ToString().Trim();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Accepts letters, digits, backspace and '.'. Any other key, including '-', is swallowed
        /// and the error is shown on the DNS name box.
        /// </summary>
        private void txtDNSName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {

                if (!System.Char.IsLetter(e.KeyChar) && !System.Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                    tabctrlMain.SelectedIndex = 1;
                    dmErrorProvider.SetError(txtDNSName, "Invalid DNS Name");
                    lblErrorMsg.Text = "Invalid DNS Name";
                    txtDNSName.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// A right-click moves the selection to the node under the pointer. GetNodeAt returns null
        /// over empty space, which clears the selection and disables toolbar button 1. A left-click
        /// does not change the selection here, but the null check still runs.
        /// </summary>
        private void tvListDevice_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    tvListDevice.SelectedNode = tvListDevice.GetNodeAt(e.X, e.Y);
                }
                if (tvListDevice.SelectedNode == null)
                {
                    tbPOSPrinter.Buttons[1].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// This method handles the closing action of the form
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Reference to the CancelEventArgs</param>
        private void DeviceManager_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Any answer other than Yes cancels the close. Yes disposes the form before
                // closing continues.
                if (MessageBox.Show("Are you sure you want to exit Zebra OPOS Device Manager " + version + "?", "Zebra OPOS Device Manager " + version, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else
                {
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// In index 0, 2 and 3 (Cm, Inches, Mm), digits, backspace and a single '.' are accepted.
        /// In index 1 (Dots), digits, backspace and '.' are accepted with no check on how many dots
        /// there are.
        /// </summary>
        private void txtLabelHomeLeft_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            
            try
            {
                int dotCount = 0;
                if (txtLabelHomeLeft.Text != String.Empty)
                {
                    string txtValue = txtLabelHomeLeft.Text;
                    // Counts dots by comparing lengths before and after removing them: "12.5" has
                    // length 4 and "125" has length 3, giving 1.
                    dotCount = txtValue.Length - txtValue.Replace(".", "").Length;
                }
                // Set for every key, so the next unit change reads its entries from the boxes.
                flagPressed = true;
                if (cmbUnits.SelectedIndex == 0 || cmbUnits.SelectedIndex == 2 || cmbUnits.SelectedIndex == 3)
                {
                    if (!System.Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtLabelHomeLeft.Focus();
                    }
                    else if (dotCount >= 1 && e.KeyChar == '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeLeft, "Invalid Label Home (Left)");
                        lblErrorMsg.Text = "Invalid Label Home (Left)";
                        txtLabelHomeLeft.Focus();
                    }
                }
                if (cmbUnits.SelectedIndex == 1)
                {
                    if (!System.Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtLabelHomeLeft.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same rules as the left-home handler, except that in Dots mode a '.' is also rejected, so
        /// only whole numbers can be typed.
        /// </summary>
        private void txtLabelHomeTop_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            
            try
            {
                int dotCount = 0;
                if (txtLabelHomeTop.Text != String.Empty)
                {
                    string txtValue = txtLabelHomeTop.Text;
                    dotCount = txtValue.Length - txtValue.Replace(".", "").Length;
                }
                flagPressed = true;
                if (cmbUnits.SelectedIndex == 0 || cmbUnits.SelectedIndex == 2 || cmbUnits.SelectedIndex == 3)
                {
                    if (!System.Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtLabelHomeTop.Focus();
                    }
                    // Runs after the character check. Because that check lets '.' through, a
                    // second dot is caught here with the invalid-top error.
                    if (dotCount >= 1 && e.KeyChar == '.')
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        dmErrorProvider.SetError(txtLabelHomeTop, "Invalid Label Home (Top)");
                        lblErrorMsg.Text = "Invalid Label Home (Top)";
                        txtLabelHomeTop.Focus();
                    }
                }
                // In Dots mode only digits and backspace are accepted.
                if (cmbUnits.SelectedIndex == 1)
                {
                    if (!System.Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                    {
                        e.Handled = true;
                        tabctrlMain.SelectedIndex = 2;
                        txtLabelHomeTop.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion //Ethernet Logic


        /// <summary>
        /// Reloads the form's values for the newly selected device. A FileNotFoundException from
        /// LoadValues is dropped without a message, while any other exception is shown.
        /// </summary>
        private void cmbDeviceName_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                LoadValues();
            }
            catch (Exception ex)
            {
                if (!(ex is FileNotFoundException))
                    MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }           
        }

        /// <summary>
        /// A checkbox change only makes Cancel available.
        /// </summary>
        private void chkMirrorImage_CheckedChanged(object sender, System.EventArgs e)
        {
            btnCancel.Enabled = true;
        }

        private void chkOrientation_CheckedChanged(object sender, System.EventArgs e)
        {
            btnCancel.Enabled = true;
        }
        /// <summary>
        /// This method handles selection of index changed event
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Reference to the EventArgs</param>
        private void cmbOperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // For ZPLSO or constZPLPrinter, the notify option is hidden and disabled.
                if (serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim() || serviceObjectName.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim())
                {
                    chkNotify.Visible = false;
                    chkNotify.Enabled = false;
                    notifyTearOff = "No";  //This is added to avoid notify tear off now
                }
                else
                {
                    // For other service objects, notify can be enabled only when the mode is not
                    // Continuous, the operation mode is Tear Off and a cutter is equipped. In
                    // every other case the box is unchecked and disabled and notifyTearOff is set
                    // to "No". In the enabled case, notifyTearOff is left unchanged.
                    if (cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim() && cmbOperationMode.Text.ToUpper().Trim() == "Tear Off".ToUpper().Trim())
                    {
                        if (chkIsCutterEquipped.Checked)
                        {
                            chkNotify.Visible = true;
                            chkNotify.Enabled = true;
                        }
                        else
                        {
                            chkNotify.Visible = true;
                            chkNotify.Checked = false;
                            chkNotify.Enabled = false;
                            notifyTearOff = "No";
                        }
                    }
                    else
                    {
                        chkNotify.Visible = true;
                        chkNotify.Checked = false;
                        chkNotify.Enabled = false;
                        notifyTearOff = "No";
                    }
                }
                // Runs after either branch, so any earlier operation-mode error is cleared on
                // every selection change.
                dmErrorProvider.SetError(cmbOperationMode, String.Empty);
                lblErrorMsg.Text = String.Empty;
                btnCancel.Enabled = true;                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                
        /// <summary>
        /// Clears the top-home error shown by the key-press handler as soon as the text changes,
        /// and enables Cancel.
        /// </summary>
        private void txtLabelHomeTop_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                dmErrorProvider.SetError(txtLabelHomeTop, String.Empty);
                lblErrorMsg.Text = String.Empty;
                btnCancel.Enabled = true;                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears any page-width error on each edit and enables Cancel.
        /// </summary>
        private void txtPageWidth_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                dmErrorProvider.SetError(txtPageWidth, String.Empty);
                lblErrorMsg.Text = String.Empty;
                btnCancel.Enabled = true;                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clears the left-home error shown by the key-press handler once the text changes, and
        /// enables Cancel.
        /// </summary>
        private void txtLabelHomeLeft_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                dmErrorProvider.SetError(txtLabelHomeLeft, String.Empty);
                lblErrorMsg.Text = String.Empty;
                btnCancel.Enabled = true;                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
