/*
 * Handles the page-mode buttons of the printer test form and writes diagnostic dumps of the
 * printer's properties to a log file. Three click handlers first check that the printer is open.
 * The Normal and PrintSave handlers then push the station, print area, positions and direction
 * from the text boxes and shared fields into objPOSPrinter, and Cancel sets only the station,
 * before each calls PageModePrint with its own control. Normal and Cancel also put the page-mode
 * checkbox and status bar back to line mode. Two logging methods build CRLF-separated Name=value
 * text from the printer's capabilities and state and hand it to WriteLog, which appends it with a
 * timestamp to logFile through the shared sw field.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Microsoft.PointOfService;

namespace FendaVel
{
	public partial class RALREVEXTest : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends the current page-mode setup to the printer, prints it with the Normal control,
		/// then returns the form to line mode: the page-mode checkbox is unchecked and re-enabled
		/// and the status bar reads line mode. Nothing reaches the printer unless the printer is
		/// open and all four print-area boxes hold text.
		/// </summary>
		private void btnPageModeNormal_Click(object sender, System.EventArgs e)
		{
			try
			{
				// When the printer is not open, the page-mode checkbox is cleared so the form
				// stays in line mode, and the handler returns before the wait cursor is set.
				if(!ChkPrinterOpen())
				{
					MessageBox.Show("OPOS Printer not opened", "Contoso OPOS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					chkPageModeOn.Checked = false;
					return;
				}

				// The finally block restores the default cursor on every exit, including the early
				// validation returns below.
				Cursor = Cursors.WaitCursor;

				// Each of the four area boxes is checked in turn; the first empty one gets an
				// error-provider mark and the handler returns without touching the printer. Only
				// emptiness is checked, so text such as "abc" passes here and fails later at
				// conversion.
				if(txtPgXpos.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgXpos,"Enter Print Area X Position");
					txtPrintData.Focus();
					return;
				}
				if(txtPgYpos.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgYpos,"Enter Print Area Y Position");
					txtPrintData.Focus();
					return;
				}
				if(txtPgWidth.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgWidth,"Enter Print Area Width");
					txtPgWidth.Focus();
					return;
				}
				if(txtPgHeight.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgHeight,"Enter Print Area height");
					txtPrintData.Focus();
					return;
				}

				// The station is set first, so the area, positions and direction below apply to
				// the station held in currentPageModeStation.
				objPOSPrinter.PageModeStation = this.currentPageModeStation;
				// Non-numeric text in any of these six boxes throws a FormatException, and a
				// number outside the Int32 range throws an OverflowException; both land in the
				// last catch branch and are shown as a message box. The horizontal and vertical
				// position boxes have no emptiness check above, so an empty one fails here.
				int nXPos = System.Convert.ToInt32(txtPgXpos.Text.Trim());
				int nYPos = System.Convert.ToInt32(txtPgYpos.Text.Trim());
				int nWidth = System.Convert.ToInt32(txtPgWidth.Text.Trim());
				int nHeight = System.Convert.ToInt32(txtPgHeight.Text.Trim());
				int nHPos = System.Convert.ToInt32(txtHorPos.Text.Trim());
				int nVPos = System.Convert.ToInt32(txtVerPos.Text.Trim());
				// The rectangle takes X, Y, width and height in that order; entering 0, 0, 512 and
				// 400 gives a print area at the origin that is 512 wide and 400 high.
				objPOSPrinter.PageModePrintArea = new System.Drawing.Rectangle(nXPos,nYPos,nWidth,nHeight);
				objPOSPrinter.PageModeHorizontalPosition = nHPos;
				objPOSPrinter.PageModeVerticalPosition = nVPos;
				objPOSPrinter.PageModePrintDirection = this.currentPageModeDir;

				// If PageModePrint throws, the three UI resets below are skipped and the checkbox
				// and status bar keep their page-mode state.
				objPOSPrinter.PageModePrint(PageModePrintControl.Normal);
				chkPageModeOn.Checked = false;
				chkPageModeOn.Enabled = true;
				sbRALREVEX.Text = "Contoso OPOS - Line Mode";				
			}
			catch(System.Exception exc)
			{
				// PosControlException errors go to RaiseException. An exception whose Message is
				// exactly the invocation text gets a list of likely setup causes, because the
				// match is on the text alone. Anything else shows its own message.
				if(exc is PosControlException)
				{
					RaiseException((Microsoft.PointOfService.PosControlException)exc);
				}
				else if(exc.Message.ToString() == "Exception has been thrown by the target of an invocation.")
				{
					MessageBox.Show("Problem may be any of the following\n" +
						"1.Printer offline\n" +
						"2.Invalid Logical Name\n" +
						"3.Invalid Configuration XML file(Duplicate)", "Contoso OPOS",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(exc.Message.ToString(), "Contoso OPOS",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Repeats the setup and validation of the Normal handler but prints with PrintSave and
		/// leaves the page-mode checkbox and status bar as they are, so the form stays in page mode
		/// for another print or a later Normal or Cancel.
		/// </summary>
		private void btnPageModePrintSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Here the wait cursor is set before the open check, and the finally block resets
				// it on that early return too.
				Cursor = Cursors.WaitCursor;

				if(!ChkPrinterOpen())
				{
					MessageBox.Show("OPOS Printer not opened", "Contoso OPOS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					chkPageModeOn.Checked = false;
					return;
				}

				if(txtPgXpos.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgXpos,"Enter Print Area X Position");
					txtPrintData.Focus();
					return;
				}
				if(txtPgYpos.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgYpos,"Enter Print Area Y Position");
					txtPrintData.Focus();
					return;
				}
				if(txtPgWidth.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgWidth,"Enter Print Area Width");
					txtPgWidth.Focus();
					return;
				}
				if(txtPgHeight.Text.Trim().Length <= 0)
				{
					prov.SetError(txtPgHeight,"Enter Print Area height");
					txtPrintData.Focus();
					return;
				}

				objPOSPrinter.PageModeStation = this.currentPageModeStation;
				int nXPos = System.Convert.ToInt32(txtPgXpos.Text.Trim());
				int nYPos = System.Convert.ToInt32(txtPgYpos.Text.Trim());
				int nWidth = System.Convert.ToInt32(txtPgWidth.Text.Trim());
				int nHeight = System.Convert.ToInt32(txtPgHeight.Text.Trim());
				int nHPos = System.Convert.ToInt32(txtHorPos.Text.Trim());
				int nVPos = System.Convert.ToInt32(txtVerPos.Text.Trim());
				objPOSPrinter.PageModePrintArea = new System.Drawing.Rectangle(nXPos,nYPos,nWidth,nHeight);
				objPOSPrinter.PageModeHorizontalPosition = nHPos;
				objPOSPrinter.PageModeVerticalPosition = nVPos;
				objPOSPrinter.PageModePrintDirection = this.currentPageModeDir;
				// No UI reset follows this call, unlike the Normal and Cancel handlers.
				objPOSPrinter.PageModePrint(PageModePrintControl.PrintSave);				
			}
			catch(System.Exception exc)
			{
				if(exc is PosControlException)
				{
					RaiseException((Microsoft.PointOfService.PosControlException)exc);
				}
				else if(exc.Message.ToString() == "Exception has been thrown by the target of an invocation.")
				{
					MessageBox.Show("Problem may be any of the following\n" +
						"1.Printer offline\n" +
						"2.Invalid Logical Name\n" +
						"3.Invalid Configuration XML file(Duplicate)", "Contoso OPOS",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(exc.Message.ToString(), "Contoso OPOS",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Cancels page mode on the current station without reading any of the area or position
		/// boxes, then returns the form to line mode the same way the Normal handler does. The
		/// cursor is not changed, so there is no finally block.
		/// </summary>
		private void btnPageModeCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(!ChkPrinterOpen())
				{
					MessageBox.Show("OPOS Printer not opened", "Contoso OPOS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					chkPageModeOn.Checked = false;
					return;
				}

				// Only the station is set before Cancel; the area, positions and direction the
				// printer already holds are left untouched.
				objPOSPrinter.PageModeStation = this.currentPageModeStation;
				objPOSPrinter.PageModePrint(PageModePrintControl.Cancel);
				chkPageModeOn.Checked = false;
				chkPageModeOn.Enabled = true;
				sbRALREVEX.Text = "Contoso OPOS - Line Mode";				
			}
			catch(System.Exception exc)
			{
				// The checkbox is cleared on every failure before the error is reported, while the
				// status bar text and the checkbox's Enabled state are left as they were.
				chkPageModeOn.Checked = false;
				if(exc is PosControlException)
				{
					RaiseException((Microsoft.PointOfService.PosControlException)exc);
				}
				else if(exc.Message.ToString() == "Exception has been thrown by the target of an invocation.")
				{
					MessageBox.Show("Problem may be any of the following\n" +
						"1.Printer offline\n" +
						"2.Invalid Logical Name\n" +
						"3.Invalid Configuration XML file(Duplicate)", "Contoso OPOS",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(exc.Message.ToString(), "Contoso OPOS",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}		
		}

		/// <summary>
		/// When the printer is open and the manager checkbox is checked, writes the combo box's
		/// selected item text into a PrnLogicalName property looked up by name at run time. If the
		/// printer object has no such public property the change is ignored. With no selected item,
		/// SelectedItem is null and ToString throws out of this handler.
		/// </summary>
		private void cmbPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(ChkPrinterOpen())
			{
				if(PrnMgrEnable.Checked)
				{
					// Reset Device whenever the ComboBox SelectedIndex changes
					System.Reflection.PropertyInfo info;
					// GetProperty with only a name finds a public property whose name matches
					// exactly, including case.
					info = objPOSPrinter.GetType().GetProperty("PrnLogicalName");
					if (info != null)
						info.SetValue(objPOSPrinter, cmbPrinter.SelectedItem.ToString(), null);
				}
			}
		}

		/// <summary>
		/// Collects capability and common properties of the printer into one text block and writes
		/// it with WriteLog. The text is written only after every property has been read, so one
		/// failing read means nothing is logged for this call.
		/// </summary>
		private void DoPropertiesLogging()
		{
			try
			{				
				StringBuilder strTemp=new StringBuilder();
				string binConversion = string.Empty;
				
				string thisNameSpace = null;
				Version thisVersion = new Version();				

				
				// The binary-conversion label comes from ILegacyControlObject only. A legacy
				// object whose BinaryConversion is neither Nibble nor Decimal leaves the label
				// empty, and a non-legacy object gets "None".
				if(objPOSPrinter is ILegacyControlObject)
				{
					if(((ILegacyControlObject)objPOSPrinter).BinaryConversion == BinaryConversion.Nibble)
					{
						binConversion = "Nibble";
					}
					else if( ((ILegacyControlObject)objPOSPrinter).BinaryConversion == BinaryConversion.Decimal)
					{
						binConversion = "Decimal";
					}
					thisNameSpace = ((ILegacyControlObject)objPOSPrinter).ControlObjectDescription;
					thisVersion = ((ILegacyControlObject)objPOSPrinter).ControlObjectVersion;
				}
				else
				{
					binConversion = "None";
				}

				string phyDeviceName = "";
				// phyDeviceName stays empty when the object is null or has no ServiceObjectName
				// property; it is written later under the ServiceObjectName key.
				if(this.objPOSPrinter != null)
				{
					PropertyInfo info;
					// The name must match exactly (GetProperty is case-sensitive). If the
					// property exists but returns null, ToString throws and the dump is aborted.
					info = this.objPOSPrinter.GetType().GetProperty("ServiceObjectName");
					if (info != null)
					{						
						phyDeviceName = info.GetValue(this.objPOSPrinter, null).ToString();
					}

				}

				// Each entry is written as Name=value followed by CRLF, so a true AsyncMode gives
				// "AsyncMode=True". Several later keys carry a space before the equals sign, so
				// anything parsing this log has to trim the names.
				strTemp.Append("UPOS Properties:");
				strTemp.Append("\r\n");
				strTemp.Append("----------------------------");
				strTemp.Append("\r\n");
				strTemp.Append("AsyncMode=").Append(objPOSPrinter.AsyncMode.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapCharacterSet=").Append(objPOSPrinter.CapCharacterSet.ToString());
				strTemp.Append("\r\n");
				// Members read through casts to PosCommon or PosDevice need objPOSPrinter to
				// derive from those classes; otherwise the cast throws InvalidCastException and
				// the dump stops with nothing written.
				strTemp.Append("CapCompareFirmwareVersion=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).CapCompareFirmwareVersion.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapConcurrentJrnRec=").Append(objPOSPrinter.CapConcurrentJrnRec.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapConcurrentRecSlp=").Append(objPOSPrinter.CapConcurrentRecSlp.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapConcurrentJrnSlp=").Append(objPOSPrinter.CapConcurrentJrnSlp.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapConcurrentPageMode=").Append(objPOSPrinter.CapConcurrentPageMode.ToString());				
				strTemp.Append("\r\n");
				strTemp.Append("CapCoverSensor=").Append(objPOSPrinter.CapCoverSensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrn2Color=").Append(objPOSPrinter.CapJrn2Color.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnBold=").Append(objPOSPrinter.CapJrnBold.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnCartridgeSensor=").Append(objPOSPrinter.CapJrnCartridgeSensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnColor=").Append(objPOSPrinter.CapJrnColor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnDHigh=").Append(objPOSPrinter.CapJrnDHigh.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnDWide=").Append(objPOSPrinter.CapJrnDWide.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnDWideDHigh=").Append(objPOSPrinter.CapJrnDWideDHigh.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnEmptySensor=").Append(objPOSPrinter.CapJrnEmptySensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnItalic=").Append(objPOSPrinter.CapJrnItalic.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnNearEndSensor=").Append(objPOSPrinter.CapJrnNearEndSensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnPresent=").Append(objPOSPrinter.CapJrnPresent.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapJrnUnderline=").Append(objPOSPrinter.CapJrnUnderline.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapMapCharacterSet=").Append(objPOSPrinter.CapMapCharacterSet.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapPowerReporting=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).CapPowerReporting.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecPresent=").Append(objPOSPrinter.CapRecPresent.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRec2Color=").Append(objPOSPrinter.CapRec2Color.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecBarCode=").Append(objPOSPrinter.CapRecBarCode.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecBitmap=").Append(objPOSPrinter.CapRecBitmap.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecBold=").Append(objPOSPrinter.CapRecBold.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecCartridgeSensor=").Append(objPOSPrinter.CapRecCartridgeSensor.ToString());					
				strTemp.Append("\r\n");
				strTemp.Append("CapRecColor=").Append(objPOSPrinter.CapRecColor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecDHigh=").Append(objPOSPrinter.CapRecDHigh.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecDWide=").Append(objPOSPrinter.CapRecDWide.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecDWideDHigh=").Append(objPOSPrinter.CapRecDWideDHigh.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecEmptySensor=").Append(objPOSPrinter.CapRecEmptySensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecItalic=").Append(objPOSPrinter.CapRecItalic.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecLeft90=").Append(objPOSPrinter.CapRecLeft90.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecRight90=").Append(objPOSPrinter.CapRecRight90.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecRotate180=").Append(objPOSPrinter.CapRecRotate180.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecNearEndSensor=").Append(objPOSPrinter.CapRecNearEndSensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecStamp=").Append(objPOSPrinter.CapRecStamp.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecUnderline=").Append(objPOSPrinter.CapRecUnderline.ToString());				
				strTemp.Append("\r\n");
				strTemp.Append("CapSlp2Color=").Append(objPOSPrinter.CapSlp2Color.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpBarCode=").Append(objPOSPrinter.CapSlpBarCode.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpBitmap=").Append(objPOSPrinter.CapSlpBitmap.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpBold=").Append(objPOSPrinter.CapSlpBold.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpBothSidesPrint=").Append(objPOSPrinter.CapSlpBothSidesPrint.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpCartridgeSensor=").Append(objPOSPrinter.CapSlpCartridgeSensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpColor=").Append(objPOSPrinter.CapSlpColor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpDHigh=").Append(objPOSPrinter.CapSlpDHigh.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpDWide=").Append(objPOSPrinter.CapSlpDWide.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpDWideDHigh=").Append(objPOSPrinter.CapSlpDWideDHigh.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpEmptySensor=").Append(objPOSPrinter.CapSlpEmptySensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpFullSlip=").Append(objPOSPrinter.CapSlpFullSlip.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpItalic=").Append(objPOSPrinter.CapSlpItalic.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpLeft90=").Append(objPOSPrinter.CapSlpLeft90.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpNearEndSensor=").Append(objPOSPrinter.CapSlpNearEndSensor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpPageMode=").Append(objPOSPrinter.CapSlpPageMode.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpPresent=").Append(objPOSPrinter.CapSlpPresent.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpRight90=").Append(objPOSPrinter.CapSlpRight90.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpRotate180=").Append(objPOSPrinter.CapSlpRotate180.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapSlpUnderline=").Append(objPOSPrinter.CapSlpUnderline.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapStatisticsReporting=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).CapStatisticsReporting.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapTransaction=").Append(objPOSPrinter.CapTransaction.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapUpdateFirmware=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).CapUpdateFirmware.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapUpdateStatistics=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).CapUpdateStatistics.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CartridgeNotify=").Append(objPOSPrinter.CartridgeNotify.ToString());
				strTemp.Append("\r\n");
				// If a string property such as CheckHealthText or ErrorString returns null, its
				// ToString call throws NullReferenceException and the dump ends without writing.
				strTemp.Append("CheckHealthText=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).CheckHealthText.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("Claimed=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).Claimed.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("State=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).State.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("Compatibility=").Append(((Microsoft.PointOfService.PosDevice)objPOSPrinter).Compatibility.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("DeviceDescription=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).DeviceDescription.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("DeviceEnabled=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).DeviceEnabled.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("ErrorLevel=").Append(objPOSPrinter.ErrorLevel.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("ErrorStation=").Append(objPOSPrinter.ErrorStation.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("ErrorString=").Append(objPOSPrinter.ErrorString.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("FlagWhenIdle=").Append(objPOSPrinter.FlagWhenIdle.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("FreezeEvents=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).FreezeEvents.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("MapCharacterSet=").Append(objPOSPrinter.MapCharacterSet.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("MapMode=").Append(objPOSPrinter.MapMode.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("OutputId=").Append(objPOSPrinter.OutputId.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PageModeArea=").Append(objPOSPrinter.PageModeArea.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PageModeDescriptor=").Append(objPOSPrinter.PageModeDescriptor.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PageModeHorizontalPosition=").Append(objPOSPrinter.PageModeHorizontalPosition.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PageModePrintArea=").Append(objPOSPrinter.PageModePrintArea.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PageModePrintDirection=").Append(objPOSPrinter.PageModePrintDirection.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PageModeStation=").Append(objPOSPrinter.PageModeStation.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PageModeVerticalPosition=").Append(objPOSPrinter.PageModeVerticalPosition.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PowerNotify=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).PowerNotify.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("PowerState=").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).PowerState.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RotateSpecial =").Append(objPOSPrinter.RotateSpecial.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecMarkFeed =").Append(objPOSPrinter.CapRecMarkFeed.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecPageMode =").Append(objPOSPrinter.CapRecPageMode.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CapRecPaperCut =").Append(objPOSPrinter.CapRecPaperCut.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("BinaryConversion =").Append(binConversion.ToString());					
				strTemp.Append("\r\n");
				// These two entries are fixed text, not values read from the printer or from the
				// legacy interface above.
				strTemp.Append("ControlObjectDescription =").Append("Test Application");
				strTemp.Append("\r\n");
				strTemp.Append("ControlObjectVersion =").Append("1.14.1");
				strTemp.Append("\r\n");
				strTemp.Append("ServiceObjectName =").Append(phyDeviceName);
				strTemp.Append("\r\n");				
				strTemp.Append("ServiceObjectDescription =").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).ServiceObjectDescription.ToString());					
				strTemp.Append("\r\n");				
				strTemp.Append("ServiceObjectVersion =").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).ServiceObjectVersion.ToString());					
				strTemp.Append("\r\n");				
				strTemp.Append("PhysicalDeviceName =").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).DeviceName.ToString());					
				strTemp.Append("\r\n");
				strTemp.Append("PhysicalDeviceDescription =").Append(((Microsoft.PointOfService.PosCommon)objPOSPrinter).DeviceDescription.ToString());
				strTemp.Append("\r\n");

				// The whole block goes out as one log entry under a single timestamp and
				// separator.
				WriteLog(strTemp.ToString());
			}			
			catch(System.Exception exc)
			{
				// Any failure while reading properties is passed to the caller, which has to
				// handle it.
				throw exc;
			}
		}

		/// <summary>
		/// Logs the printer's current state and its list properties in the same Name=value CRLF
		/// format and through WriteLog. As in DoPropertiesLogging, the log is written only after
		/// every read succeeds, and any exception goes to the caller.
		/// </summary>
		private void DoPropertiesLogAfterEnable()
		{
			try
			{				
				StringBuilder strTemp=new StringBuilder();
				
				strTemp.Append("UPOS Properties:");
				strTemp.Append("\r\n");
				strTemp.Append("----------------------------");
				strTemp.Append("\r\n");
				strTemp.Append("CharacterSet=").Append(objPOSPrinter.CharacterSet.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("CoverOpen=").Append(objPOSPrinter.CoverOpen.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnCartridgeState=").Append(objPOSPrinter.JrnCartridgeState.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnCurrentCartridge=").Append(objPOSPrinter.JrnCurrentCartridge.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnEmpty=").Append(objPOSPrinter.JrnEmpty.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnLetterQuality=").Append(objPOSPrinter.JrnLetterQuality.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnLineChars=").Append(objPOSPrinter.JrnLineChars.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnLineHeight=").Append(objPOSPrinter.JrnLineHeight.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnLineSpacing=").Append(objPOSPrinter.JrnLineSpacing.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("JrnLineWidth=").Append(objPOSPrinter.JrnLineWidth.ToString());				
				strTemp.Append("\r\n");
				strTemp.Append("JrnNearEnd=").Append(objPOSPrinter.JrnNearEnd.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecCartridgeState=").Append(objPOSPrinter.RecCartridgeState.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecCurrentCartridge=").Append(objPOSPrinter.RecCurrentCartridge.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecEmpty=").Append(objPOSPrinter.RecEmpty.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecLetterQuality=").Append(objPOSPrinter.RecLetterQuality.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecLineChars=").Append(objPOSPrinter.RecLineChars.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecLineHeight=").Append(objPOSPrinter.RecLineHeight.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecLineSpacing=").Append(objPOSPrinter.RecLineSpacing.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecLinesToPaperCut=").Append(objPOSPrinter.RecLinesToPaperCut.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecLineWidth=").Append(objPOSPrinter.RecLineWidth.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecNearEnd=").Append(objPOSPrinter.RecNearEnd.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecSidewaysMaxChars=").Append(objPOSPrinter.RecSidewaysMaxChars.ToString());
				strTemp.Append("\r\n");
				strTemp.Append("RecSidewaysMaxLines=").Append(objPOSPrinter.RecSidewaysMaxLines.ToString());				
				strTemp.Append("\r\n");
								
				// Each list becomes comma-separated text. strList starts empty, the first item is
				// stored alone, and every later item is appended after a comma, so entries 42 and
				// 56 give "42,56". An empty array leaves the value blank, and a null array throws
				// at Length.
				string strList = string.Empty;
				for(int i=0; i<=objPOSPrinter.FontTypefaceList.Length-1;i++)
				{					
					// Only the typeface list skips null entries. The other lists below call
					// ToString on every entry without a null check.
					if(objPOSPrinter.FontTypefaceList[i] != null)
					{
						if(strList.Length>0)
						{
							strList = strList 
								+ "," 
								+ objPOSPrinter.FontTypefaceList[i].ToString();
						}
						else
						{
							strList = objPOSPrinter.FontTypefaceList[i].ToString();
						}								
					}
				}				
				strTemp.Append("FontTypefaceList Values=").Append(strList);
				strTemp.Append("\r\n");

				strList = string.Empty;
				// The bound i <= Length-1 visits the same indexes as i < Length. The array
				// property is read again on every pass and for each element access.
				for(int i=0; i<=objPOSPrinter.RecBarCodeRotationList.Length-1;i++)
				{					
					if(strList.Length>0)
					{
						strList = strList 
							+ "," 
							+ objPOSPrinter.RecBarCodeRotationList[i].ToString();
					}
					else
					{
						strList = objPOSPrinter.RecBarCodeRotationList[i].ToString();
					}								
				}				
				strTemp.Append("RecBarCodeRotationList Values=").Append(strList);
				strTemp.Append("\r\n");

				strList = string.Empty;
				for(int i=0; i<=objPOSPrinter.RecBitmapRotationList.Length-1;i++)
				{					
					if(strList.Length>0)
					{
						strList = strList 
							+ "," 
							+ objPOSPrinter.RecBitmapRotationList[i].ToString();
					}
					else
					{
						strList = objPOSPrinter.RecBitmapRotationList[i].ToString();
					}								
				}				
				strTemp.Append("RecBitmapRotationList Values=").Append(strList);
				strTemp.Append("\r\n");

				strList = string.Empty;
				for(int i=0; i<=objPOSPrinter.RecLineCharsList.Length-1;i++)
				{					
					if(strList.Length>0)
					{
						strList = strList 
							+ "," 
							+ objPOSPrinter.RecLineCharsList[i].ToString();
					}
					else
					{
						strList = objPOSPrinter.RecLineCharsList[i].ToString();
					}								
				}				
				strTemp.Append("RecLineCharsList Values=").Append(strList);
				strTemp.Append("\r\n");

				strList = string.Empty;
				for(int i=0; i<=objPOSPrinter.JrnLineCharsList.Length-1;i++)
				{					
					if(strList.Length>0)
					{
						strList = strList 
							+ "," 
							+ objPOSPrinter.JrnLineCharsList[i].ToString();
					}
					else
					{
						strList = objPOSPrinter.JrnLineCharsList[i].ToString();
					}								
				}				
				strTemp.Append("JrnLineCharsList Values=").Append(strList);
				strTemp.Append("\r\n");

				strList = string.Empty;
				for(int i=0; i<=objPOSPrinter.CharacterSetList.Length-1;i++)
				{					
					if(strList.Length>0)
					{
						strList = strList 
							+ "," 
							+ objPOSPrinter.CharacterSetList[i].ToString();
					}
					else
					{
						strList = objPOSPrinter.CharacterSetList[i].ToString();
					}								
				}				
				strTemp.Append("CharacterSetList Values=").Append(strList);
				strTemp.Append("\r\n");

				// The state and list text goes out as a single entry, separate from the one
				// DoPropertiesLogging writes.
				WriteLog(strTemp.ToString());
			}			
			catch(System.Exception exc)
			{
				throw exc;
			}

		}

		/// <summary>
		/// Appends one entry to logFile: a timestamp line from DateTime.Now in the current
		/// culture's format, the text, then a "--------" separator line. The file is opened in
		/// append mode, so it is created if absent and earlier entries are kept.
		/// </summary>
		private void WriteLog(string auditText)
		{					
			try
			{
				// sw is a field rather than a local, and the finally block resets it to null after
				// each entry.
				sw = new StreamWriter(logFile, true);				
				sw.WriteLine(System.DateTime.Now.ToString());
				sw.WriteLine(auditText);
				sw.WriteLine("--------");
				// The return still runs the finally block, which closes the writer and so flushes
				// the three lines to the file.
				return;
			}
			catch(System.Exception exc)
			{
				// The exception is discarded here, so a failed open or write gives the caller no
				// signal and the entry is lost.
				exc.ToString();
			}
			finally
			{
				if(sw != null)
				{
					sw.Close();
				}
				sw=null;
			}
		}
          
	}
}
