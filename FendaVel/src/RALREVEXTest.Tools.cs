/*
 * Event handlers for a test form that drives a point-of-service receipt printer through the POS
 * for .NET PosPrinter object held in objPOSPrinter. Most printer handlers first call
 * ChkPrinterOpen and stop with a message box when it returns false, then call one printer method.
 * Failures go down a shared path: a PosControlException goes to RaiseException, a message equal to
 * the default TargetInvocationException text is replaced by a list of likely causes, and any other
 * message is shown as is. Among these handlers only btnConnectServer_Click assigns objPOSPrinter
 * and objPosExplorer, and its catch clears objPOSPrinter again. The TextChanged handlers remove
 * error-provider marks that the command handlers put on blank inputs.
 */
namespace FendaVel
{
    using Microsoft.PointOfService;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    ///    Summary description for RALREVEXTest.
    /// </summary>
    public partial class RALREVEXTest : System.Windows.Forms.Form
    {
		/// <summary>
		/// Shows the device statistics only after three guards pass in order: the printer is open,
		/// DeviceEnabled is true, and CapStatisticsReporting is true. An empty result string
		/// produces no message at all.
		/// </summary>
		private void btn_retrieveStatistics_Click(object sender, System.EventArgs e)
        {
            String strLocalData = null;
            try
            {
                if ( ChkPrinterOpen() == false )
                {
                    System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (objPOSPrinter.DeviceEnabled == false)
                {
                    System.Windows.Forms.MessageBox.Show("Printer not enabled", "Kestrel OPOS",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (objPOSPrinter.CapStatisticsReporting == false)
                {
                    System.Windows.Forms.MessageBox.Show("CapStatisticsReporting is not set", "Kestrel OPOS",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                strLocalData = (objPOSPrinter.RetrieveStatistics().ToString());
                if (strLocalData.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(strLocalData.ToString(), "Kestrel OPOS",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // This is the shared error path. A PosControlException goes to RaiseException.
                // Otherwise, the exact default TargetInvocationException message, which .NET uses
                // when a reflectively invoked member throws, is swapped for a list of likely
                // causes; any other message is shown unchanged.
                if( ex is PosControlException )
                    RaiseException(((PosControlException)ex));
                else
                {
                    if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                    else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                }
            }
        }

		/// <summary>
		/// Runs CheckHealth at the level picked in cmbCheckLevel, compared after trimming and
		/// upper-casing. Only Internal shows the returned text; External and Interactive discard
		/// it, and any other selection does nothing. With nothing selected, SelectedItem is null
		/// and the catch shows the NullReferenceException message.
		/// </summary>
		private void btnChkHealth_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if(  ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				// Internal is only a starting value; each case that calls CheckHealth assigns
				// chkLevel itself.
				HealthCheckLevel chkLevel = HealthCheckLevel.Internal;

				switch(cmbCheckLevel.SelectedItem.ToString().Trim().ToUpper())
				{
					case "INTERNAL" : chkLevel = HealthCheckLevel.Internal;

						System.Windows.Forms.MessageBox.Show("Check Health Text:" + objPOSPrinter.CheckHealth(chkLevel).ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						break;

					case "EXTERNAL":chkLevel = HealthCheckLevel.External;

						objPOSPrinter.CheckHealth(chkLevel);
						break;

					case "INTERACTIVE":
						chkLevel = HealthCheckLevel.Interactive;

						objPOSPrinter.CheckHealth(chkLevel);
						break;

					default : break;
				}
			}
			catch(Exception ex)
			{
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}
		}

		/// <summary>
		/// Calls ClearOutput, then sets chkTransaction and chkPageModeOn back to unchecked and
		/// enabled. Those two lines run only if ClearOutput did not throw.
		/// </summary>
		private void btnClearOutput_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if( ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				objPOSPrinter.ClearOutput();

				chkTransaction.Checked = false;
				chkTransaction.Enabled = true;

				chkPageModeOn.Checked = false;
				chkPageModeOn.Enabled = true;
			}
			catch(Exception ex)
			{
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}
		}

        private void txtPrintData_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

		/// <summary>
		/// Changing the alignment also clears txtBarcodeData's error mark, but only when that box
		/// already holds non-blank text. ErrorProvider.SetError with an empty string removes the
		/// mark.
		/// </summary>
		private void cmbBarcodeAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(txtBarcodeData.Text.Trim().Length > 0)
				prov.SetError(txtBarcodeData,"");
		}

		/// <summary>
		/// The same rule as the other TextChanged handlers: non-blank text removes the control's
		/// error mark, while blank text leaves any existing mark in place.
		/// </summary>
		private void txtBarcodeData_TextChanged(object sender, System.EventArgs e)
		{
			if(txtBarcodeData.Text.Trim().Length > 0)
				prov.SetError(txtBarcodeData,"");
		}

		private void txtBarcodeData_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void txtLogoData_TextChanged(object sender, System.EventArgs e)
		{
			if(txtLogoData.Text.Trim().Length > 0)
				prov.SetError(txtLogoData,"");
		}

		private void txtLogoData_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Maps the selected station text, upper-cased, to currentPageModeStation; text matching no
		/// case leaves the previous station. This handler has no try/catch, so a null SelectedItem
		/// throws out of it.
		/// </summary>
		private void cmbPageModeStation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			String strLocalData = cmbPageModeStation.SelectedItem.ToString().ToUpper();
			switch (strLocalData)
			{
				case "RECEIPT": currentPageModeStation = PrinterStation.Receipt; break;
				case "JOURNAL": currentPageModeStation = PrinterStation.Journal; break;
				case "TWORECEIPTJOURNAL": currentPageModeStation = PrinterStation.TwoReceiptJournal; break;
				default : break;
			}
		}

		/// <summary>
		/// Opens the property dialog modally on objPOSPrinter without the open check the other
		/// handlers make. Any exception, including a PosControlException, is shown only as its
		/// message.
		/// </summary>
		private void btnSetProp_Click(object sender, System.EventArgs e)
		{
			try
			{
				RALREVEXSetProperties frmSetPropertiesForm = new RALREVEXSetProperties(objPOSPrinter);
				frmSetPropertiesForm.ShowDialog();
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
			}
		}

		/// <summary>
		/// Connects to a printer service on a remote host. It checks that no printer is open and
		/// that ServerName and PortNumber are not empty; text made only of spaces counts as filled.
		/// It then looks up a device by a fixed logical name, creates and opens it, sets the
		/// remote-connection properties, and finally claims and enables it.
		/// </summary>
		private void btnConnectServer_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( ChkPrinterOpen() )
				{
					System.Windows.Forms.MessageBox.Show("Remote Connection Already Established", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				if (ServerName.Text == "")
				{
					System.Windows.Forms.MessageBox.Show("Enter Server Name / IP where Print Manager is Running","Kestrel OPOS");
					return;
				}
				if (PortNumber.Text == "")
				{
					System.Windows.Forms.MessageBox.Show("Give Port Name to Print. Currently the default port number must be 9999","Kestrel OPOS");
					return;
				}

				//Create PosExplorer object to search for POSPrinter devices
				objPosExplorer = new PosExplorer(this);
				// GetDevice finds the DeviceInfo by device type and logical name, and
				// CreateInstance builds the service object from it.
				DeviceInfo PrnInfo = objPosExplorer.GetDevice(DeviceType.PosPrinter,"PRINTMANAGER");
				// Get connection to printer from explorer
				objPOSPrinter = (PosPrinter) objPosExplorer.CreateInstance( PrnInfo );
				objPOSPrinter.Open();

				// Each of the four properties is set through reflection, and only if the printer's
				// runtime type exposes it. A service object lacking AsyncMode, RemotePortNo,
				// RemoteServerName or PMEnabled skips that step. These writes happen after Open
				// and before Claim, and PortNumber.Text is passed as an unconverted string.
				PropertyInfo propInfo = objPOSPrinter.GetType().GetProperty("AsyncMode");
				if ( propInfo != null )
					propInfo.SetValue( objPOSPrinter, true, null );

				propInfo = objPOSPrinter.GetType().GetProperty("RemotePortNo");
				if ( propInfo != null )
					propInfo.SetValue( objPOSPrinter, PortNumber.Text, null );

				propInfo = objPOSPrinter.GetType().GetProperty("RemoteServerName");
				if ( propInfo != null )
					propInfo.SetValue( objPOSPrinter, ServerName.Text, null );

				propInfo = objPOSPrinter.GetType().GetProperty("PMEnabled");
				if ( propInfo != null )
					propInfo.SetValue( objPOSPrinter, true, null );

				btnOpen.Enabled = false;
				sbRALREVEX.Text = "Print Manager Connected";

				// Claim waits up to 1000 milliseconds for exclusive access. Under UPOS a
				// POSPrinter must be claimed before DeviceEnabled can be set, so these two lines
				// must stay in this order.
				objPOSPrinter.Claim(1000);
				objPOSPrinter.DeviceEnabled = true;

				// After a successful connect the server, port and connect controls are locked.
				// chkSndtoAnyPrn is unlocked only here.
				ServerName.Enabled = false;
				PortNumber.Enabled = false;
				btnConnectServer.Enabled = false;

				PrnMgrEnable.Enabled = false;

				chkSndtoAnyPrn.Enabled = true;
			}
			catch(Exception ex)
			{
				// objPOSPrinter is cleared before any reporting, so it is null afterwards
				// whichever branch runs. Control changes made before the failing call, such as
				// btnOpen and the status text, stay as they were set.
				objPOSPrinter = null;
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}
		}

		/// <summary>
		/// Switches the form between remote connection and local device control. Checking the box
		/// empties the printer list and enables only the server, port and connect controls;
		/// unchecking swaps the two groups back. btnSetProp is disabled on check and left unchanged
		/// on uncheck.
		/// </summary>
		private void PrnMgrEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (PrnMgrEnable.Checked)
			{
				if (cmbPrinter.Items.Count > 0)
					cmbPrinter.Items.Clear();

				ServerName.Enabled = true;
				PortNumber.Enabled = true;
				btnConnectServer.Enabled = true;

				btnOpen.Enabled = false;
				btnClaim.Enabled = false;
				btnRelease.Enabled = false;
				chkDeviceEnabled.Enabled = false;
				btnSetProp.Enabled = false;
			}
			else
			{
				ServerName.Enabled = false;
				PortNumber.Enabled = false;
				btnConnectServer.Enabled = false;

				btnOpen.Enabled = true;
				btnClaim.Enabled = true;
				btnRelease.Enabled = true;
				chkDeviceEnabled.Enabled = true;
			}
		}

		/// <summary>
		/// Calls RotatePrint for the station and rotation chosen in the combo boxes. The finally
		/// restores the normal cursor on every path, including the early return.
		/// </summary>
		private void btnRotatePrint_Click(object sender, System.EventArgs e)
		{
			try 
			{
				this.Cursor = Cursors.WaitCursor;
				if( ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				PrinterStation prnStation = GetPrinterStation( cmbStation.Text );
				PrintRotation prnRotation = GetRotationMode( cmbRotation.Text );

				objPOSPrinter.RotatePrint( prnStation, prnRotation );
			}
			catch(Exception ex)
			{
				// On failure the rotation combo returns to its first entry before the error is
				// reported.
				cmbRotation.SelectedIndex = 0;
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Maps rotation text, compared upper-case, to a PrintRotation, stores it in
		/// currentRotation and returns it. ROTATE180 yields the flag combination Right90 | Left90.
		/// Text matching no case returns whatever currentRotation already held: "Normal" followed
		/// by "Upside" returns Normal both times. A null string throws NullReferenceException,
		/// which the catch passes on to the caller.
		/// </summary>
		private PrintRotation GetRotationMode( String currRotateMode )
		{
			try
			{
				switch (currRotateMode.ToUpper())
				{
					case "ROTATE180":currentRotation = PrintRotation.Right90 | PrintRotation.Left90 ;break;
					case "LEFT90":currentRotation = PrintRotation.Left90;break;
					case "RIGHT90":currentRotation = PrintRotation.Right90;break;
					case "NORMAL":currentRotation = PrintRotation.Normal;break;
					default : break;
				}
			
				return currentRotation;
			}
			catch(Exception excp)
			{
				throw(excp);
			}
		}

		/// <summary>
		/// Only digits and Backspace get through. Marking any other key as Handled stops the
		/// TextBox from inserting it.
		/// </summary>
		private void txtBitmapNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (Char)(Keys.Back))
				e.Handled=true;
		}

		/// <summary>
		/// Prints a chosen .txt file on the selected station with PrintNormal. The file is read
		/// into one array sized from stream.Length and decoded as ASCII, so every byte above 127
		/// prints as '?'. Cancelling the dialog does nothing. The finally closes the stream on
		/// every path, including when PrintNormal throws, and restores the cursor.
		/// </summary>
		private void btnPrnNormalFile_Click(object sender, System.EventArgs e)
		{
			FileStream stream = null;
            try 
			{
				this.Cursor = Cursors.WaitCursor;
				if( ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				OpenFileDialog fdFile = new OpenFileDialog();
				fdFile.Filter = "text files(*.txt)|*.txt" ;

				if( fdFile.ShowDialog() == DialogResult.OK )
				{
					this.Cursor = Cursors.WaitCursor;
					stream = new FileStream(fdFile.FileName,FileMode.Open);
					Byte[] BVal = new Byte[stream.Length];
					stream.Read(BVal,0,Convert.ToInt32(stream.Length));

					PrinterStation prnStation = GetPrinterStation( cmbStation.Text);
					objPOSPrinter.PrintNormal(prnStation , System.Text.Encoding.ASCII.GetString(BVal));
					stream.Close();
				}
			}
			catch(Exception ex)
			{
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}
			finally
			{
				if(stream != null)
					stream.Close();

				this.Cursor = Cursors.Default;
			}		
		}

		/// <summary>
		/// Writes SendToAnyPrinter through reflection when the service object has that property.
		/// While the box is checked, cmbSOType and cmbPrinter are disabled. With no open printer
		/// the handler returns early and the combos keep their current state.
		/// </summary>
		private void chkSndtoAnyPrn_CheckedChanged(object sender, System.EventArgs e)
		{
			if( ChkPrinterOpen() == false )
				return;

			PropertyInfo propInfo = objPOSPrinter.GetType().GetProperty("SendToAnyPrinter");
			if ( propInfo != null )
			propInfo.SetValue( objPOSPrinter, chkSndtoAnyPrn.Checked, null );

			if (chkSndtoAnyPrn.Checked)
			{
				cmbSOType.Enabled = false;
				cmbPrinter.Enabled = false;
			}
			else
			{
				cmbSOType.Enabled = true;
				cmbPrinter.Enabled = true;
			}
		}

		private void txtPgYpos_TextChanged(object sender, System.EventArgs e)
		{
			if(txtPgYpos.Text.Trim().Length > 0)
				prov.SetError(txtPgYpos,"");
		}

		/// <summary>
		/// Opens the RALREVEXNonSupportMethods dialog modally on the printer, but only after the
		/// open check. Errors show only their message, without the PosControlException branch.
		/// </summary>
		private void btnNotSupported_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				RALREVEXNonSupportMethods frmRALREVEXNonSupportMethods = new RALREVEXNonSupportMethods(objPOSPrinter);
				frmRALREVEXNonSupportMethods.ShowDialog();
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
			}
		}
		/// <summary>
		/// Builds a five-field report from the DeviceInfo that objPosExplorer returns for the name
		/// in cmbPrinter. It runs only when cmbPrinter holds at least one item. It has no
		/// try/catch, so an exception here bypasses the shared error path.
		/// </summary>
		private void btnSOVersion_Click(object sender, System.EventArgs e)
		{
			if (cmbPrinter.Items.Count >= 1)
			{
				DeviceInfo prnObjInfo = objPosExplorer.GetDevice(DeviceType.PosPrinter, cmbPrinter.Text);
				StringBuilder strBuild = new StringBuilder();
				strBuild.Append("Service Object Version Info").Append("\r\n");
				strBuild.Append("----------------------------------").Append("\r\n").Append("\r\n"); ;
				strBuild.Append("Service Object Name: ").Append(prnObjInfo.ServiceObjectName).Append("\r\n");
				strBuild.Append("Service Object Description: ").Append(prnObjInfo.Description).Append("\r\n");
				strBuild.Append("Service Object Manufacturer Name: ").Append(prnObjInfo.ManufacturerName).Append("\r\n");
				strBuild.Append("Service Object Version: ").Append(prnObjInfo.ServiceObjectVersion).Append("\r\n");
				strBuild.Append("Service Object UPOS Version: ").Append(prnObjInfo.UposVersion).Append("\r\n");
				System.Windows.Forms.MessageBox.Show(strBuild.ToString(), "Service Object Version Info");
			}
		}

		/// <summary>
		/// The TextChanged handlers from here on follow the same pattern: non-blank text removes
		/// the control's error mark.
		/// </summary>
		private void txtPrintData_TextChanged(object sender, System.EventArgs e)
		{
			if(txtPrintData.Text.Trim().Length > 0)
				prov.SetError(txtPrintData,"");
		}

		private void txtBarWidth_TextChanged(object sender, System.EventArgs e)
		{
			if(txtBarWidth.Text.Trim().Length > 0)
				prov.SetError(txtBarWidth,"");
		}

		private void txtBarcodeHeight_TextChanged(object sender, System.EventArgs e)
		{
			if(txtBarcodeHeight.Text.Trim().Length > 0)
				prov.SetError(txtBarcodeHeight,"");
		}

		private void txtBitmapNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(txtBitmapNumber.Text.Trim().Length > 0)
				prov.SetError(txtBitmapNumber,"");
		}

		private void txtPgXpos_TextChanged(object sender, System.EventArgs e)
		{
			if(txtPgXpos.Text.Trim().Length > 0)
				prov.SetError(txtPgXpos,"");
		}

		private void txtPgWidth_TextChanged(object sender, System.EventArgs e)
		{
			if(txtPgWidth.Text.Trim().Length > 0)
				prov.SetError(txtPgWidth,"");
		}

		private void txtPgHeight_TextChanged(object sender, System.EventArgs e)
		{
			if(txtPgHeight.Text.Trim().Length > 0)
				prov.SetError(txtPgHeight,"");
		}

		private void txtHorPos_TextChanged(object sender, System.EventArgs e)
		{
			if(txtHorPos.Text.Trim().Length > 0)
				prov.SetError(txtHorPos,"");
		}

		private void txtVerPos_TextChanged(object sender, System.EventArgs e)
		{
			if(txtVerPos.Text.Trim().Length > 0)
				prov.SetError(txtVerPos,"");
		}

		/// <summary>
		/// Demonstrates page mode on the receipt station in a fixed order. It ends any page the
		/// checkbox says is open, sets MapMode.English, enters page mode, fills four print areas,
		/// then prints and leaves page mode with Normal. Unlike most handlers it checks Claimed as
		/// well as DeviceEnabled.
		/// </summary>
		private void btnPageModeTest_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if( ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				if (objPOSPrinter.Claimed == false)
				{
					System.Windows.Forms.MessageBox.Show("Printer not claimed", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				if (objPOSPrinter.DeviceEnabled == false)
				{
					System.Windows.Forms.MessageBox.Show("Printer not enabled", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				// When the checkbox shows page mode active, Normal prints and closes that page
				// first, so the demo starts on a fresh page. The checkbox is then cleared to
				// match.
				if(chkPageModeOn.Checked)
				{
					objPOSPrinter.PageModePrint(PageModePrintControl.Normal);
					chkPageModeOn.Enabled = true;
					chkPageModeOn.Checked=false;
				}
				// MapMode is set before the areas, so the rectangle numbers are read in UPOS
				// English units of a thousandth of an inch; 200 means 0.2 inch.
				objPOSPrinter.MapMode = MapMode.English; 
				objPOSPrinter.PageModePrint(PageModePrintControl.PageMode);

				// All four areas share y = 200 and a 200 by 200 size. Their x values 0, 130, 200
				// and 300 make neighbours overlap: the first spans x 0 to 200 and the second 130
				// to 330. The print direction differs for each area: left to right, bottom to top,
				// right to left, then top to bottom.
				objPOSPrinter.PageModePrintArea = new Rectangle(0, 200, 200, 200);
				objPOSPrinter.PageModePrintDirection = PageModePrintDirection.LeftToRight;
				// print four items that just fit in the space
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");


				objPOSPrinter.PageModePrintArea = new Rectangle(130, 200, 200, 200);
				objPOSPrinter.PageModePrintDirection = PageModePrintDirection.BottomToTop;
				// print four items that just fit in the space
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");

				objPOSPrinter.PageModePrintArea = new Rectangle(200, 200, 200, 200);
				objPOSPrinter.PageModePrintDirection = PageModePrintDirection.RightToLeft;
				// print four items that just fit in the space
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				
				
				objPOSPrinter.PageModePrintArea = new Rectangle(300, 200, 200, 200);
				objPOSPrinter.PageModePrintDirection = PageModePrintDirection.TopToBottom;
				// print four items that just fit in the space
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");
				objPOSPrinter.PrintNormal(PrinterStation.Receipt, "Hello World");

				// we're done
				objPOSPrinter.PageModePrint(PageModePrintControl.Normal);
			}
			catch(Exception ex)
			{
				// Cancel throws away the partly built page so the next job does not start inside
				// it. If this call fails too, that failure is ignored so the original error is
				// still shown.
				try
				{
					objPOSPrinter.PageModePrint(PageModePrintControl.Cancel);
				}
				catch(Exception)
				{
				}
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}			
		}

		/// <summary>
		/// Sends the trimmed txtPrintData text through DirectIO, with command 1 and the text's
		/// length as the numeric argument. Blank text instead puts an error mark on txtPrintData,
		/// focuses it and returns.
		/// </summary>
		private void btnDirectIO_Click(object sender, System.EventArgs e)
		{
			try 
			{
				this.Cursor = Cursors.WaitCursor;
				if( ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				String directComm = String.Empty;
				directComm = txtPrintData.Text.Trim();

				if(directComm.Length <= 0 )
				{
					prov.SetError(txtPrintData,"Enter DirectIO Command");
					txtPrintData.Focus();
					return;
				}

				objPOSPrinter.DirectIO(1,directComm.Length,directComm);
				
			}
			catch(Exception ex)
			{
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void objPOSPrinter_DirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
		{
		}

		private void txtCharSet_TextChanged(object sender, System.EventArgs e)
		{
			if(txtCharSet.Text.Trim().Length > 0)
				prov.SetError(txtCharSet,"");
		}

		/// <summary>
		/// Uses the same digit-and-Backspace filter as txtBitmapNumber.
		/// </summary>
		private void txtCharSet_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (Char)(Keys.Back))
				e.Handled=true;
		}

		/// <summary>
		/// Sets CharacterSet from txtCharSet after the open check and a non-blank check. The key
		/// filter keeps the text to digits, but Convert.ToInt32 still throws OverflowException
		/// above 2147483647. For example, "9999999999" reaches the catch and its message is shown.
		/// </summary>
		private void btnSetCharSet_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if( ChkPrinterOpen() == false )
				{
					System.Windows.Forms.MessageBox.Show("OPOS Printer not opened", "Kestrel OPOS",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				if(txtCharSet.Text.Trim().Length <= 0 )
				{
					prov.SetError(txtCharSet,"Enter Character Set Number");
					txtCharSet.Focus();
					return;
				}

				objPOSPrinter.CharacterSet = Convert.ToInt32(txtCharSet.Text.Trim());
				System.Windows.Forms.MessageBox.Show("Character Set Property Updated Successfully", "Kestrel OPOS",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
			catch(Exception ex)
			{
				if( ex is PosControlException )
					RaiseException(((PosControlException)ex));
				else
				{
					if( ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
						System.Windows.Forms.MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
					else
						System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Kestrel OPOS",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
				}
			}			
		}

		private void sbRALREVEX_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
		{
		}
    }
}
