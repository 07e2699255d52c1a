/*
 * Reacts to edits on the printer settings form. Most field handlers clear that field's error mark
 * and the shared message label, then enable Cancel; btnCancel_Click reloads the stored values and
 * disables Cancel again. Tab changes set the general, communication and config flags, and once all
 * three are true they decide whether Apply is enabled. The Next and Previous buttons move between
 * tab indexes 0, 1 and 2, which runs the tab handler. cmbMode_SelectedIndexChanged and
 * chkIsCutterEquipped_CheckedChanged rebuild the cmbOperationMode list and the chkNotify state,
 * and write the notifyTearOff and isCutterEquipped strings. Every handler with a body catches any
 * exception and shows its message in a box.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DeviceManager
{
	public partial class DeviceManager : Form
	{
		/// <summary>
		/// eventhandler for cmbPrintSpeed SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbPrintSpeed_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same pattern as the other field handlers below: clear this control's error mark and
			// the shared message label, then enable Cancel so the edit can be reverted through
			// btnCancel_Click.
			try
			{
				dmErrorProvider.SetError(cmbPrintSpeed, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				// A failure is shown in a message box and the handler returns. The title is the
				// fixed text followed by version.
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for tab control SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabctrlMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Messages and error marks from the previous page are cleared before the new
				// page's checks run.
				this.lblErrorMsg.Text = string.Empty;
				this.HideErrorProvider();

				tvListDevice.Focus();

				// These flags are only ever set to true in this handler. Together they record that
				// the General (0), Communication (1) and Configuration (2) pages have each been
				// opened.
				if (this.tabctrlMain.SelectedIndex == 0)
				{
					general = true;
				}

				if (this.tabctrlMain.SelectedIndex == 1)
				{
					communication = true;

					// Both sides are upper-cased and trimmed, so case and surrounding spaces in
					// the node text do not matter. If SelectedNode is null, this throws and the
					// catch reports it.
					if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
						== "Zebra OPOS Printer".ToUpper().Trim())
					{
						this.lblCommInterface.Text = "Current node is Zebra OPOS Printer";
						this.btnApply.Enabled = false;
					}
					else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
						== DeviceManager.constZPLPrinter.ToUpper().Trim())
					{
						this.lblCommInterface.Text = "Current node is ZPL";
						this.btnApply.Enabled = false;
					}
					else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
						== DeviceManager.constCPCLPrinter.ToUpper().Trim())
					{
						this.lblCommInterface.Text = "Current node is CPCL";
						this.btnApply.Enabled = false;
					}
					else
					{
						// Any other node is labelled with the logical name text, and this branch
						// leaves btnApply in its earlier state.
						this.lblCommInterface.Text = "Current node is " + this.txtLogicalName.Text;
					}
				}

				if (this.tabctrlMain.SelectedIndex == 2)
				{
					config = true;

					// Same three fixed node names as the Communication page, but the result is
					// written to the Configuration page label.
					if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim() == "Zebra OPOS Printer".ToUpper().Trim())
					{
						this.lblConfigSettings.Text = "Current node is Zebra OPOS Printer";
						this.btnApply.Enabled = false;
					}
					else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
						== DeviceManager.constZPLPrinter.ToUpper().Trim())
					{
						this.lblConfigSettings.Text = "Current node is ZPL";
						this.btnApply.Enabled = false;
					}
					else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
						== DeviceManager.constCPCLPrinter.ToUpper().Trim())
					{
						this.lblConfigSettings.Text = "Current node is CPCL";
						this.btnApply.Enabled = false;
					}
					else
					{
						this.lblConfigSettings.Text = "Current node is " + this.txtLogicalName.Text;
					}
				}

				// This only runs after all three pages have been visited. With the Apply caption
				// "Update" (compared case-insensitively), the three fixed nodes get Apply disabled
				// and the config label rewritten, whichever page is showing; other nodes leave
				// Apply unchanged.
				if (this.general && this.communication && this.config)
				{
					if (this.btnApply.Text.ToUpper().Trim() == "Update".ToUpper().Trim())
					{
						if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
							== "Zebra OPOS Printer".ToUpper().Trim())
						{
							this.lblConfigSettings.Text = "Current node is Zebra OPOS Printer";
							this.btnApply.Enabled = false;
						}
						else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
							== DeviceManager.constZPLPrinter.ToUpper().Trim())
						{
							this.lblConfigSettings.Text = "Current node is ZPL";
							this.btnApply.Enabled = false;
						}
						else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim()
							== DeviceManager.constCPCLPrinter.ToUpper().Trim())
						{
							this.lblConfigSettings.Text = "Current node is CPCL";
							this.btnApply.Enabled = false;
						}
					}
					else
					{
						// Any caption other than "Update" enables Apply unconditionally once all
						// three pages have been seen.
						this.btnApply.Enabled = true;
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for the Configuration Settings page Click event. A click on the page
		/// itself, not on one of its fields, changes nothing.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabpageConfigSettings_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// eventhandler for PortName SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbPortName_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Clears only this combo's mark. Marks on other fields remain until their own
				// handler or HideErrorProvider runs.
				dmErrorProvider.SetError(cmbPortName, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for BitsPerSec SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbBitsPerSec_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbBitsPerSec, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for DataBits SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbDataBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbDataBits, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for StopBits SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbStopBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbStopBits, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for Parity SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbParity_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbParity, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for FlowCtrl SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbFlowCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbFlowCtrl, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// event for DNS Name TextChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtDNSName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Clears the marks on both the DNS name and the IP address box, the same pair that
				// cmbIPAddress_TextChanged clears.
				dmErrorProvider.SetError(cmbIPAddress, string.Empty);
				dmErrorProvider.SetError(txtDNSName, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// event for IPAddress SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbIPAddress_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// SetPrinterInfo gets the combo's current text first. If it throws, the error
				// mark, label and Cancel state are left unchanged and the catch shows the message.
				this.SetPrinterInfo(this.cmbIPAddress.Text);
				dmErrorProvider.SetError(cmbIPAddress, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for ParPortName SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbParallelPortName_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbParallelPortName, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for ParOutBufSize TextChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtParOutBufSize_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Fires on every text change, including each keystroke.
				dmErrorProvider.SetError(txtParOutBufSize, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// eventhandler for Darkness ValueChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtDarkness_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(txtDarkness, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// eventhandler for MediaType SelectedIndexChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbMediaType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbMediaType, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        
		/// <summary>
		/// eventhandler for OperationMode SelectedIndexChanged event 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Starts empty, is set to the logical name text, and may later become "cpcl" or
				// "zpl" when defaults are read.
				string printerLanguage = string.Empty;
				// The caption is reset on every mode change; only Variable Continuous replaces it,
				// at the check further down.
				this.lblLength.Text = "Label Height";
				
				// Continuous zeroes and locks length and home top and offers only operationRewind.
				// The conversion and default-reading steps in the else branch are skipped
				// entirely.
				if (this.cmbMode.Text.ToUpper().Trim() == "Continuous".ToUpper().Trim())
				{
					this.txtLabelLength.Enabled = false;
					this.txtLabelHomeTop.Text = "0";
					this.txtLabelLength.Text = "0";
					this.txtLabelHomeTop.Enabled = false;
					this.cmbOperationMode.Items.Clear();
					this.cmbOperationMode.Items.Add(operationRewind);
					this.cmbOperationMode.SelectedIndex = 0;
				}
				else
				{
					this.txtLabelLength.Enabled = true;
					this.txtLabelHomeTop.Enabled = true;

					// A new config object loads defaultsXmlPath on each non-Continuous mode
					// change. A negative LoadXml result calls TerminateApplication.
					RALREVEXDeviceconfig objConfig = new RALREVEXDeviceconfig();

					if (objConfig.LoadXml(this.defaultsXmlPath) < 0)
					{
						this.TerminateApplication();
					}
					// The text boxes are copied into fields here. The conversions below read these
					// fields and then overwrite the same text boxes.
					printerLanguage = this.txtLogicalName.Text.ToString();
					this.units = this.cmbUnits.Text.ToString().Trim();
					labelLength = txtLabelLength.Text.ToString().Trim();
					lHomeTop = txtLabelHomeTop.Text.ToString().Trim();
					lHomeLeft = txtLabelHomeLeft.Text.ToString().Trim();
					pageWidth = txtPageWidth.Text.ToString().Trim();

					if (this.cmbMode.Text.ToUpper().Trim() == "Variable Continuous".ToUpper().Trim())
					{
						this.lblLength.Text = "Max Print Length";
					}
                   
					// Conversion runs only when length or home top has text. Home left and page
					// width alone do not trigger it.
					if ((this.labelLength != string.Empty) || (this.lHomeTop != string.Empty))
					{
						// The saved units string picks the combo index. Text outside the four
						// cases leaves the index unchanged, and an empty string selects index 0.
						if (this.units.Length > 0)
						{
							switch (this.units)
							{
								case "Cm":
									this.cmbUnits.SelectedIndex = 0;
									break;

								case "Dots":
									this.cmbUnits.SelectedIndex = 1;
									break;

								case "Inches":
									this.cmbUnits.SelectedIndex = 2;
									break;

								case "Mm":
									this.cmbUnits.SelectedIndex = 3;
									break;
							}
						}
						else
						{
							this.cmbUnits.SelectedIndex = 0;
						}

						// If no unit is selected, SelectedItem is null and this throws, which the
						// catch reports.
						string labelunits = this.cmbUnits.SelectedItem.ToString().Trim();

						// Empty fields become "0", so Convert.ToDecimal below gets a number
						// instead of failing on empty text.
						if (this.labelLength.Length == 0)
						{
							this.labelLength = "0";
						}
						if (this.lHomeTop.Length == 0)
						{
							this.lHomeTop = "0";
						}
						if (this.lHomeLeft.Length == 0)
						{
							this.lHomeLeft = "0";
						}
						if (this.pageWidth.Length == 0)
						{
							this.pageWidth = "0";
						}

						// Each unit index multiplies by a fixed factor: 0 by 80, 1 by 1, 2 by 200,
						// 3 by 8. For example, index 0 with length "2.5" gives 2.5 × 80m =
						// "200.0".
						switch (this.cmbUnits.SelectedIndex)
						{
							case 0:
								this.txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(this.labelLength) * 80m);
								this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(this.lHomeTop) * 80m);
								this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(this.lHomeLeft) * 80m);
								this.txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(this.pageWidth) * 80m);
								break;

							case 1:
								this.txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(this.labelLength) * 1m);
								this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(this.lHomeTop) * 1m);
								this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(this.lHomeLeft) * 1m);
								this.txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(this.pageWidth) * 1m);
								break;

							case 2:
								this.txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(this.labelLength) * 200m);
								this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(this.lHomeTop) * 200m);
								this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(this.lHomeLeft) * 200m);
								this.txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(this.pageWidth) * 200m);
								break;

							case 3:
								this.txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(this.labelLength) * 8m);
								this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(this.lHomeTop) * 8m);
								this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(this.lHomeLeft) * 8m);
								this.txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(this.pageWidth) * 8m);
								break;
						}
					}

					// This runs only when the block above ran, and converts what the text boxes
					// then hold. Text that is not numeric throws here
					// and is reported through the catch.
					if ((this.labelLength != string.Empty) || (this.lHomeTop != string.Empty))
					switch (this.cmbUnits.SelectedIndex)
					{
						// Each factor here is the reciprocal of the one in the switch above, so
						// the values return to what was typed. Index 0 traces "200.0" × 0.0125 =
						// 2.5; index 2 traces 1.5 → 300.0 → 1.5. Double formatting writes back
						// "2.5" rather than a trailing-zero decimal.
						case 0:
							this.txtLabelLength.Text = Convert.ToString(Convert.ToDouble(this.txtLabelLength.Text) * 0.0125);
							this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDouble(this.txtLabelHomeTop.Text) * 0.0125);
							this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDouble(this.txtLabelHomeLeft.Text) * 0.0125);
							this.txtPageWidth.Text = Convert.ToString(Convert.ToDouble(this.txtPageWidth.Text) * 0.0125);
							break;

						case 1:
							this.txtLabelLength.Text = Convert.ToString(Convert.ToDecimal(this.txtLabelLength.Text) * 1m);
							this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDecimal(this.txtLabelHomeTop.Text) * 1m);
							this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDecimal(this.txtLabelHomeLeft.Text) * 1m);
							this.txtPageWidth.Text = Convert.ToString(Convert.ToDecimal(this.txtPageWidth.Text) * 1m);
							break;

						case 2:
							this.txtLabelLength.Text = Convert.ToString(Convert.ToDouble(this.txtLabelLength.Text) * 0.005);
							this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDouble(this.txtLabelHomeTop.Text) * 0.005);
							this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDouble(this.txtLabelHomeLeft.Text) * 0.005);
							this.txtPageWidth.Text = Convert.ToString(Convert.ToDouble(this.txtPageWidth.Text) * 0.005);
							break;

						case 3:
							this.txtLabelLength.Text = Convert.ToString(Convert.ToDouble(this.txtLabelLength.Text) * 0.125);
							this.txtLabelHomeTop.Text = Convert.ToString(Convert.ToDouble(this.txtLabelHomeTop.Text) * 0.125);
							this.txtLabelHomeLeft.Text = Convert.ToString(Convert.ToDouble(this.txtLabelHomeLeft.Text) * 0.125);
							this.txtPageWidth.Text = Convert.ToString(Convert.ToDouble(this.txtPageWidth.Text) * 0.125);
							break;
					}

					// Runs when length or home top is empty or exactly "0". Text such as "0.0"
					// does not match.
					if (this.labelLength.Trim().Length == 0 || this.labelLength == "0"
						|| this.lHomeTop.Trim().Length == 0 || this.lHomeTop == "0")
					{
						if (this.cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
						{
							if (this.labelLength == "0" || this.labelLength.Trim().Length == 0)
							{
								// printerLanguage is chosen from the device's language here, but
								// the length default below is read by device name through
								// objReadPrinterNames, not from objConfig.
								string printerName = this.cmbDeviceName.Text.ToString();

								if (this.objReadPrinterNames.GetPrinterLanguage(printerName).ToUpper().Trim()
									== DeviceManager.constCPCLPrinter.ToUpper().Trim())
								{
									printerLanguage = "cpcl";
								}
								else
								{
									printerLanguage = "zpl";
								}
								// The default goes into the labelLength field only; the text box
								// keeps what the conversion left there.
								this.labelLength = this.objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constLabelLength);
							}
						}

						if (this.cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
						{
							// The home-top default is read from objConfig under "cpcl" when the
							// device's language equals constCPCLPrinter, and under "zpl" for any
							// other language.
							if (this.lHomeTop == "0" || this.lHomeTop.Trim().Length == 0)
							{
								string printerName = this.cmbDeviceName.Text.ToString();

								if (this.objReadPrinterNames.GetPrinterLanguage(printerName).ToUpper().Trim()
									== DeviceManager.constCPCLPrinter.ToUpper().Trim())
								{
									printerLanguage = "cpcl";
								}
								else
								{
									printerLanguage = "zpl";
								}
								this.lHomeTop = objConfig.ReadProperty(printerLanguage,
									constLabelHomeTop);
							}
						}
						// Restores the units selection from the saved units string. Unknown text
						// leaves the index unchanged.
						switch (this.units)
						{
							case "Cm":
								this.cmbUnits.SelectedIndex = 0;
								break;

							case "Dots":
								this.cmbUnits.SelectedIndex = 1;
								break;

							case "Inches":
								this.cmbUnits.SelectedIndex = 2;
								break;

							case "Mm":
								this.cmbUnits.SelectedIndex = 3;
								break;
						}
					}

					// Non-Continuous modes offer four operation modes, with Tear Off selected
					// first.
					this.cmbOperationMode.Items.Clear();
					this.cmbOperationMode.Items.Add("Tear Off".Trim());
					this.cmbOperationMode.Items.Add("Rewind".Trim());
					this.cmbOperationMode.Items.Add("Peel Off".Trim());
					this.cmbOperationMode.Items.Add("Applicator".Trim());
					this.cmbOperationMode.SelectedIndex = 0;
				}

				// For this service object, chkNotify is hidden and notifyTearOff forced to "No". A
				// checked cutter puts "Cutter" first in the list, followed by just Rewind for
				// Continuous or all four modes otherwise.
				if (this.serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim()
					|| this.serviceObjectName.ToUpper().Trim() == constZPLPrinter)
				{
					this.chkNotify.Visible = false;
					this.chkNotify.Enabled = false;
					notifyTearOff = "No";

					if (this.chkIsCutterEquipped.Checked)
					{
						if (this.cmbMode.Text == "Continuous")
						{
							this.cmbOperationMode.Items.Clear();
							this.cmbOperationMode.Items.Add("Cutter".Trim());
							this.cmbOperationMode.Items.Add("Rewind".Trim());
							this.cmbOperationMode.SelectedIndex = 0;
						}
						else
						{
							this.cmbOperationMode.Items.Clear();
							this.cmbOperationMode.Items.Add("Cutter".Trim());
							this.cmbOperationMode.Items.Add("Tear Off".Trim());
							this.cmbOperationMode.Items.Add("Rewind".Trim());
							this.cmbOperationMode.Items.Add("Peel Off".Trim());
							this.cmbOperationMode.Items.Add("Applicator".Trim());
							this.cmbOperationMode.SelectedIndex = 0;
						}
					}
					else
					{
						// Remove does nothing when "Cutter" is absent. Both mode branches above
						// have already filled the list, so index 0 exists.
						this.cmbOperationMode.Items.Remove("Cutter".Trim());
						this.cmbOperationMode.SelectedIndex = 0;
					}
				}
				else
				{
					// The list was just refilled with Tear Off at index 0, so a non-Continuous
					// mode reaches this test with Tear Off selected. Continuous has only
					// operationRewind and takes the else branch.
					if ((this.cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
						&& (this.cmbOperationMode.Text.ToUpper().Trim() == "Tear Off".ToUpper().Trim()))
					{
						// The notify box is enabled only with a cutter. Without one it stays
						// visible but unchecked and disabled, and notifyTearOff is reset.
						if (this.chkIsCutterEquipped.Checked)
						{
							this.chkNotify.Visible = true;
							this.chkNotify.Enabled = true;
						}
						else
						{
							this.chkNotify.Visible = true;
							this.chkNotify.Checked = false;
							this.chkNotify.Enabled = false;
							notifyTearOff = "No";
						}
					}

					else
					{
						this.chkNotify.Visible = true;
						this.chkNotify.Checked = false;
						this.chkNotify.Enabled = false;
						notifyTearOff = "No";
					}
				}

				// Kiosk runs last, so its single operationKiosk entry replaces whatever list the
				// branches above built.
				if (flagKiosk)
				{
					this.cmbOperationMode.Items.Clear();
					this.cmbOperationMode.Items.Add(operationKiosk);
					this.cmbOperationMode.SelectedIndex = 0;
				}

				dmErrorProvider.SetError(cmbMode, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for chkOrientation CheckStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkOrientation_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				// Orientation has no error mark to clear; it only makes the change revertible.
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// eventhandler for chkMirrorImage CheckedStateChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkMirrorImage_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// eventhandler for Cancel button Click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.lblErrorMsg.Text = string.Empty;
				// Reloads the stored configuration values into the form. Cancel is disabled last,
				// so it ends disabled even if the reload changes fields whose handlers enable it.
				this.LoadXMLConfigurationValues();
				tvListDevice.Focus();
				this.HideErrorProvider();
				this.btnCancel.Enabled = false;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler General Next button Click 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNextGeneral_Click(object sender, EventArgs e)
		{
			try
			{
				// Setting SelectedIndex raises tabctrlMain_SelectedIndexChanged when the index
				// changes, so the visit flag and page labels update as if the tab were clicked.
				// HideErrorProvider then runs again afterwards.
				this.tabctrlMain.SelectedIndex = 1;
				this.HideErrorProvider();
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// eventhandler for Communication Previous button Click 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPreviousCommunication_Click(object sender, EventArgs e)
		{
			try
			{
				// Returns to the General page and sets the general flag through the tab handler.
				this.tabctrlMain.SelectedIndex = 0;
				this.HideErrorProvider();
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for Communication Next button Click 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNextCommunication_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves to the Configuration page, which sets the config flag and may enable Apply
				// if the other two pages were seen.
				this.tabctrlMain.SelectedIndex = 2;
				this.HideErrorProvider();
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for Configuration Previous button Click 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPreviousConfiguration_Click(object sender, EventArgs e)
		{
			try
			{
				// Back to the Communication page; the communication flag is already true at this
				// point.
				this.tabctrlMain.SelectedIndex = 1;
				this.HideErrorProvider();
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// eventhandler for SelectedPrinter Control Enter Event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstSelectedPrinter_Enter(object sender, EventArgs e)
		{
			try
			{
				// Entering the selected-printer list clears usbSearching.
				usbSearching = false;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// event for IPAddress Text Changed 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbIPAddress_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// TextChanged also fires for typed text, so SetPrinterInfo receives every partial
				// address while the user types.
				this.SetPrinterInfo(this.cmbIPAddress.Text);
				dmErrorProvider.SetError(cmbIPAddress, string.Empty);
				dmErrorProvider.SetError(txtDNSName, string.Empty);
				this.lblErrorMsg.Text = string.Empty;
				this.btnCancel.Enabled = true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// eventhandler for chkIsCutterEquipped CheckedChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkIsCutterEquipped_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Cancel is enabled before any branch, so every cutter change is revertible.
				this.btnCancel.Enabled = true;

				// Only the exact name "ZPLSO" matches here, while cmbMode_SelectedIndexChanged
				// also accepts constZPLPrinter. This branch leaves isCutterEquipped unchanged.
				if (this.serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim())
				{
					this.chkNotify.Visible = false;
					this.chkNotify.Enabled = false;
					notifyTearOff = "No";

					if (this.chkIsCutterEquipped.Checked)
					{
						if (this.cmbMode.Text.ToUpper().Trim() == "Continuous".ToUpper().Trim())
						{
							this.cmbOperationMode.Items.Clear();
							this.cmbOperationMode.Items.Add("Cutter");
							this.cmbOperationMode.Items.Add(operationRewind);
							this.cmbOperationMode.SelectedIndex = 0;
						}
						else
						{
							this.cmbOperationMode.Items.Clear();
							this.cmbOperationMode.Items.Add("Cutter");
							this.cmbOperationMode.Items.Add("Tear Off");
							this.cmbOperationMode.Items.Add(operationRewind);
							this.cmbOperationMode.Items.Add("Peel Off");
							this.cmbOperationMode.Items.Add("Applicator");
							this.cmbOperationMode.SelectedIndex = 0;
						}
					}
					else
					{
						// Unchecking drops "Cutter" if present. The remaining entries stay in
						// place and the first one is selected.
						this.cmbOperationMode.Items.Remove("Cutter");
						this.cmbOperationMode.SelectedIndex = 0;
					}
				}
				else
				{
					// Other service objects store the cutter state as the string "Yes" or "No" and
					// never add a "Cutter" entry.
					if (this.chkIsCutterEquipped.Checked)
					{
						if (this.cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
						{
							isCutterEquipped = "Yes";
							this.chkNotify.Visible = true;
							this.chkNotify.Enabled = true;
							this.cmbOperationMode.Items.Clear();
							this.cmbOperationMode.Items.Add("Tear Off");
							this.cmbOperationMode.Items.Add(operationRewind);
							this.cmbOperationMode.Items.Add("Peel Off");
							this.cmbOperationMode.Items.Add("Applicator");
							this.cmbOperationMode.SelectedIndex = 0;
						}
						else
						{
							// Continuous with a cutter offers only operationRewind and keeps the
							// notify box disabled and unchecked.
							isCutterEquipped = "Yes";
							this.chkNotify.Visible = true;
							this.chkNotify.Checked = false;
							this.chkNotify.Enabled = false;
							notifyTearOff = "No";
							this.cmbOperationMode.Items.Clear();
							this.cmbOperationMode.Items.Add(operationRewind);
							this.cmbOperationMode.SelectedIndex = 0;
						}
					}
					else
					{
						// Unchecking leaves the operation list as it is and only turns off the
						// notify option.
						isCutterEquipped = "No";
						this.chkNotify.Visible = true;
						this.chkNotify.Checked = false;
						this.chkNotify.Enabled = false;
						notifyTearOff = "No";
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString(), "Zebra OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
