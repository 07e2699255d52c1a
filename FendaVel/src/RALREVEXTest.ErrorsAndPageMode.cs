/*
 * Turns commands from the form's buttons, checkboxes, combo boxes and text boxes into calls on
 * objPOSPrinter, and turns any failure into a message box. Each method that calls the printer
 * wraps its work in try/catch. A PosControlException goes to RaiseException, which maps its error
 * code or message to a short text; other exceptions show either a fixed list of likely causes or
 * their own message. Transaction mode and page mode are switched by checkboxes whose handlers use
 * the transFlag and pagemodeFlag fields, so that unchecking a box from code passes back through
 * the handler without another printer call. The combo boxes only store the chosen barcode text
 * position and page-mode direction in fields, and the KeyPress handlers keep the numeric boxes to
 * digits and backspace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.PointOfService;


namespace FendaVel
{
	public partial class RALREVEXTest : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shows a message box describing a POS for .NET exception and returns nothing, so the
        /// caller's handling ends here. It first matches the name of ErrorCode, and only when no
        /// name matches does it compare the exception message with known sentences. Example: an
        /// error code of Claimed becomes "CLAIMED" and shows the already-claimed text.
        /// </summary>
        private void RaiseException(PosControlException objExcep)
        {
            // The enum name is trimmed and upper-cased, so each case label is written in capitals
            // and compared exactly; a name with no label goes to default.
            switch (objExcep.ErrorCode.ToString().Trim().ToUpper())
            {
                case "EXTENEDERRORBADFORMAT":
                    {
                        MessageBox.Show("Bad Format", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "BUSY":
                    {
                        MessageBox.Show("Printer Busy", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "CLAIMED":
                    {
                        MessageBox.Show("Printer already claimed", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "CLOSED":
                    {
                        MessageBox.Show("Printer closed", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXTENEDERRORCOVEROPEN":
                    {
                        MessageBox.Show(" Printer Cover open", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                case "DISABLED":
                    {
                        MessageBox.Show("Printer not enabled", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXISTS":
                    {
                        MessageBox.Show("Specified value already exists", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "FAILURE":
                    {
                        // FAILURE, and OFFLINE below, show the exception's own message rather than
                        // a fixed text, so whatever detail the service put there reaches the user.
                        MessageBox.Show(objExcep.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "NOEXIST":
                    {
                        MessageBox.Show("Specified value/file doesn't exist", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                case "NOHARDWARE":
                    {
                        MessageBox.Show("Printer not connected", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "NOSERVICE":
                    {
                        MessageBox.Show("Check Configuration", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "NOTCLAIMED":
                    {
                        MessageBox.Show("Printer not claimed", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "OFFLINE":
                    {
                        MessageBox.Show(objExcep.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "SUCCESS":
                    {
                        // Success is the one case shown with the information (asterisk) icon
                        // instead of the error icon.
                        MessageBox.Show("Success", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }

                // The JRN and REC cases below show the same texts in pairs, so the box itself does
                // not tell the two apart.
                case "EXTENEDERRORJRNCARTRIDGEEMPTY":
                    {
                        MessageBox.Show("Cartridge empty", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXTENEDERRORJRNCARTRIDGEREMOVED":
                    {
                        MessageBox.Show("No Cartridge", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXTENEDERRORJRNEMPTY":
                    {
                        MessageBox.Show("Out of Paper", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXTENEDERRORJRNHEADCLEANING":
                    {
                        MessageBox.Show("Head cleaning in progress", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                case "EXTENEDERRORRECCARTRIDGEEMPTY":
                    {
                        MessageBox.Show("Cartridge empty", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXTENEDERRORRECCARTRIDGEREMOVED":
                    {
                        MessageBox.Show("No Cartridge", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXTENEDERRORRECEMPTY":
                    {
                        MessageBox.Show(" Out of Paper", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "EXTENEDERRORRECHEADCLEANING":
                    {
                        MessageBox.Show("Head cleaning in progress", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                default:
                    {
                        // With no case matched, the message is compared with fixed sentences. Each
                        // comparison trims the message and upper-cases both sides, so only case
                        // and surrounding spaces may differ. Any other wording reaches the last
                        // branch, which shows the message unchanged.
                        if (objExcep.Message.ToString().Trim().ToUpper() == ("The station specified by the PageModeStation property is not currently in page mode.").ToUpper())
                        {
                            MessageBox.Show("Set page mode", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (objExcep.Message.ToString().Trim().ToUpper() == ("PageModePrintArea must be set to a valid value before this action can be performed.").ToUpper())
                        {
                            MessageBox.Show("Set page mode print area", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (objExcep.Message.ToString().Trim().ToUpper() == ("The PageModeStation property must be set to a valid printer station before this method can be called.").ToUpper())
                        {
                            MessageBox.Show("Set page mode Station", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (objExcep.Message.ToString().Trim().ToUpper() == ("An attempt was made to perform an illegal or unsupported operation with the device, or an invalid parameter value was used.").ToUpper())
                        {
                            MessageBox.Show("Illegal Operation", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (objExcep.Message.ToString().Trim().ToUpper() == ("An invalid property value was specified.").ToUpper())
                        {
                            MessageBox.Show("Invalid property value", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (objExcep.Message.ToString().Trim().ToUpper() == ("An invalid parameter value was specified.").ToUpper())
                        {
                            MessageBox.Show("Invalid parameter value", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(objExcep.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
            }
        }


		/// <summary>
		/// Advances the paper to the next top of form. The wait cursor is set inside the try, so
		/// the finally restores the default cursor after a success, after the early return for an
		/// unopened printer, and after a caught exception alike.
		/// </summary>
		private void btnMarkFeed_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.Cursor = Cursors.WaitCursor; 
               if (!(ChkPrinterOpen()))
                {
                    //Error
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
               //Feed to the next top of form
               objPOSPrinter.MarkFeed(PrinterMarkFeeds.ToNextTopOfForm);
            }
            catch (Exception ex)
            {
                // The same routing is repeated in each catch below. A PosControlException goes to
                // RaiseException. Any other exception is compared, exactly and case-sensitively,
                // with the English wrapper message of TargetInvocationException; a match shows a
                // fixed list of likely causes, and any other text shows the exception's own
                // message.
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            finally
            {
                //reset cursor
                this.Cursor = Cursors.Default;
            }
		}

		/// <summary>
		/// Calls ClearOutput directly, without the ChkPrinterOpen check or the wait cursor used by
		/// the other buttons, so every failure here goes through the shared catch routing.
		/// </summary>
		private void btnClrOutput_Click(object sender, System.EventArgs e)
		{
            try
            {
                //Clear the output of the printer object if there is any error. This function will take effect only if 
                //the ErrorLevel is equal to 3
                objPOSPrinter.ClearOutput();
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
		}

        private void btnCutReceipt_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Animated Cursor
                this.Cursor = Cursors.WaitCursor;
                //If printer not opened
               if (!(ChkPrinterOpen()))
                {
                    //Error
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The argument is the cut percentage, so 100 asks for a full cut.
                objPOSPrinter.CutPaper(100);//Cut Paper
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            finally
            {
                //Reset cursor
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ends transaction mode on currentStation with Normal, closing what
        /// chkTransaction_CheckedChanged started with Transaction.
        /// </summary>
        private void btnTransaction_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Animated Cursor
                this.Cursor = Cursors.WaitCursor;
                //If printer not opened
               if (!(ChkPrinterOpen()))
                {
                    //Error
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                objPOSPrinter.TransactionPrint(currentStation, PrinterTransactionControl.Normal);
                // Re-enabling and unchecking the box rearms it for the next transaction. The
                // uncheck fires chkTransaction_CheckedChanged, which, with transFlag false and the
                // box unchecked, reaches no TransactionPrint call.
                chkTransaction.Enabled = true;
                chkTransaction.Checked = false;
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The same reset runs when ending the transaction fails, so the checkbox becomes
                // usable again even after a failed end.
                chkTransaction.Enabled = true;
                chkTransaction.Checked = false;
            }
            finally
            {
                //Reset cursor
                this.Cursor = Cursors.Default;
            }
            
        }

        private void cmbBarcodeTextAlignment_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            // Stores the chosen barcode text position by matching the upper-cased item text, e.g.
            // "Below" gives "BELOW" and BarCodeTextPosition.Below. Any item other than Above or
            // Below gives None. A selected item is expected, since SelectedItem.ToString() runs
            // without a null check.
            switch (cmbBarcodeTextAlignment.SelectedItem.ToString().ToUpper())
            {
                case "ABOVE":
                    barcodeTxtPosition = BarCodeTextPosition.Above;
                    break;
                case "BELOW":
                    barcodeTxtPosition = BarCodeTextPosition.Below;
                    break;
                default:
                    barcodeTxtPosition = BarCodeTextPosition.None;
                    break;
            }
        }

        /// <summary>
        /// Releases the printer and resets the form's controls. The Claim button and EnablePrinter
        /// are handled before Release, so they have already taken effect if Release throws. The
        /// checkbox resets and the status text after Release are skipped in that case.
        /// </summary>
        private void btnRelease_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
               if (!(ChkPrinterOpen()))
                {
                    //Error
                    MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //Enable "Claim" button
                btnClaim.Enabled = true;
                //Enable printer
                this.EnablePrinter();
                //Release the printer
                objPOSPrinter.Release();
                //Uncheck "Enable device" checkbox
                chkDeviceEnabled.Checked = false;
                //Uncheck "Async mode" checkbox
                chkAsync.Checked = false;
                //Enable "Transaction" checkbox
                chkTransaction.Enabled = true;
                //Uncheck "Transaction" checkbox
                chkTransaction.Checked = false;
                //Enable "Page Mode" checkbox
                chkPageModeOn.Enabled = true;
                //Uncheck "Page Mode" checkbox
                chkPageModeOn.Checked = false;
                //Disable "setprop" button
                btnSetProp.Enabled = false;
                // Unchecking chkTransaction and chkPageModeOn above fires their CheckedChanged
                // handlers when the value actually changes. With their flags false and the boxes
                // unchecked, those handlers reach none of their TransactionPrint or PageModePrint
                // calls, so only the controls are reset.
                sbRALREVEX.Text = "Printer Released";
            }
            catch (Exception ex)
            {
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Stores the direction that chkPageModeOn_CheckedChanged and SetPageModeProperty later
        /// assign to PageModePrintDirection.
        /// </summary>
        private void cmbPgDirection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Example: the item "TopToBottom" upper-cases to "TOPTOBOTTOM" and selects
            // TopToBottom. An unmatched text falls back to LeftToRight, the same value as the
            // LeftToRight case.
            switch (cmbPgDirection.SelectedItem.ToString().ToUpper())
            {
                case "LEFTTORIGHT":
                    currentPageModeDir = PageModePrintDirection.LeftToRight;
                    break;
                case "RIGHTTOLEFT":
                    currentPageModeDir = PageModePrintDirection.RightToLeft;
                    break;
                case "TOPTOBOTTOM":
                    currentPageModeDir = PageModePrintDirection.TopToBottom;
                    break;
                case "BOTTOMTOTOP":
                    currentPageModeDir = PageModePrintDirection.BottomToTop;
                    break;
                default:
                    currentPageModeDir = PageModePrintDirection.LeftToRight;
                    break;
            }
        }

        /// <summary>
        /// Accepts only digits and backspace (character code 8); setting Handled to true drops any
        /// other key before it reaches the box. Pasted text does not pass through KeyPress, so
        /// Convert.ToInt32 in the page-mode code can still meet non-digits.
        /// </summary>
        private void txtPgXpos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) == false && e.KeyChar != 8)
            {
                //Prevent typing 
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same digit-and-backspace filter. An error set on this box by the page-mode check is not
        /// cleared by this handler.
        /// </summary>
        private void txtPgYpos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) == false && e.KeyChar != 8)
            {
                //Prevent typing 
                e.Handled = true;
            }

        }

        /// <summary>
        /// Clears the width box's error once the box holds text. The test reads Text before the
        /// typed key is added, so the first digit typed into an empty box leaves the error shown
        /// and the next keystroke clears it. Because clearing comes before the filter, even a
        /// rejected key clears it.
        /// </summary>
        private void txtPgWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //Error provider
            if (txtPgWidth.Text.Trim().Length > 0)
            {
                prov.SetError(txtPgWidth, "");
            }
            if (Char.IsDigit(e.KeyChar) == false && e.KeyChar != 8)
            {
                //Prevent typing 
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the other numeric boxes, with no error clearing.
        /// </summary>
        private void txtPgHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) == false && e.KeyChar != 8)
            {
                //Prevent typing 
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same timing as the page width box: the error on txtBarWidth clears on the first key
        /// pressed while the box already holds text, even a key the filter then drops.
        /// </summary>
        private void txtBarWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (txtBarWidth.Text.Trim().Length > 0)
            {
                prov.SetError(txtBarWidth, "");
            }
            if (Char.IsDigit(e.KeyChar) == false && e.KeyChar != 8)
            {
                //Prevent typing 
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same digit-and-backspace filter as the page-mode boxes.
        /// </summary>
        private void txtBarcodeHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) == false && e.KeyChar != 8)
            {
                //Prevent typing 
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts transaction mode when the user checks the box. transFlag tells the handler's own
        /// unchecking apart from a user change. A path that must undo the check sets transFlag to
        /// true, and the finally then unchecks the box. The CheckedChanged raised by that re-enters
        /// with transFlag true, takes the else branch and makes no printer call. The inner finally
        /// and then the outer one set transFlag back to false.
        /// </summary>
        private void chkTransaction_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                //This event is fired whenever the checkbox is Checked or Unchecked. The boolean value
                //"transflag" is used to tell a change made by the code from a change made by the user.
                if (transFlag == false)
                {
                    //If printer not opened
                   if (!(ChkPrinterOpen()))
                    {
                        //Error
                        MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //Default value of "Transflag" is false.
                        transFlag = true;
                        // Returning with transFlag true makes the finally uncheck the box the user
                        // has just checked.
                        return;
                    }
                    //Check PrinterStations.Transaction bit  which will start transaction mode
                    if (chkTransaction.Checked)
                    {
                        // Once transaction mode has started, the box is disabled so the user
                        // cannot uncheck it. btnTransaction_Click and btnRelease_Click re-enable
                        // it.
                        objPOSPrinter.TransactionPrint(currentStation, PrinterTransactionControl.Transaction);
                        chkTransaction.Enabled = false;
                    }
                    //Setting normal mode when the checkbox value==false && transFlag==true
                    else if (transFlag)
                    {
                        objPOSPrinter.TransactionPrint(currentStation, PrinterTransactionControl.Normal);
                    }
                }
                else
                {
                    // Reached in the re-entrant call raised by the finally's uncheck. Keeping
                    // transFlag true lets that inner call's finally clear it.
                    transFlag = true;
                }
            }
            catch (Exception ex)
            {
                // Unchecking here re-fires this handler with transFlag still false. That call
                // finds the box unchecked and makes no TransactionPrint call, so a failed start
                // leaves the box unchecked.
                chkTransaction.Checked = false;
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            finally
            {
                // Runs after every path. With transFlag true it unchecks the box and resets the
                // flag. With transFlag false, as after a successful start, it leaves the box
                // checked.
                if (transFlag)
                {
                    chkTransaction.Checked = false;
                    transFlag = false;
                }
            }
        }

        /// <summary>
        /// Switches the printer into page mode when the user checks the box, using the same
        /// re-entry guard as chkTransaction_CheckedChanged but with pagemodeFlag. Each early return
        /// sets the flag, and the finally then unchecks the box and clears the flag, so a refused
        /// request leaves the box unchecked.
        /// </summary>
        private void chkPageModeOn_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (pagemodeFlag == false)
                {
                   if (!(ChkPrinterOpen()))
                    {
                        //Error
                        MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pagemodeFlag = true;
                        return;
                    }
                    if (chkPageModeOn.Checked)
                    {
                        // Each of the six boxes must hold non-blank text. The first blank one, in
                        // this order, gets the error-provider message and the focus, and nothing
                        // is sent to the printer until all six are filled.
                        if (txtPgXpos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgXpos, "Enter Print Area X Position");
                            txtPgXpos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtPgYpos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgYpos, "Enter Print Area Y Position");
                            txtPgYpos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtPgWidth.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgWidth, "Enter Print Area Width");
                            txtPgWidth.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtPgHeight.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgHeight, "Enter Print Area height");
                            txtPgHeight.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtHorPos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtHorPos, "Enter Page Mode Horizontal Position");
                            txtHorPos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtVerPos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtVerPos, "Enter Page Mode Vertical Position");
                            txtVerPos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        //Set the station for page mode(receipt)
                       objPOSPrinter.PageModeStation = currentPageModeStation;
                        //Set the Direction of print
                        objPOSPrinter.PageModePrintDirection = currentPageModeDir;
                        //Set the conversion variables
                        int areaX, areaY, areaWidth, areaHeight, horizontalPosition, verticalPosition;
                        // Convert.ToInt32 throws on text that is not a whole number or lies
                        // outside the int range, e.g. "3000000000"; the catch then unchecks the
                        // box and shows the exception's message. The station and direction have
                        // already been assigned by this point and are not undone.
                        areaX = Convert.ToInt32(txtPgXpos.Text.Trim());
                        areaY = Convert.ToInt32(txtPgYpos.Text.Trim());
                        areaWidth = Convert.ToInt32(txtPgWidth.Text.Trim());
                        // Example: X 0, Y 0, width 512 and height 300 give a print area whose
                        // top-left corner is at (0, 0), 512 wide and 300 high. The horizontal and
                        // vertical positions are assigned separately after the area.
                        areaHeight = Convert.ToInt32(txtPgHeight.Text.Trim());
                        horizontalPosition = Convert.ToInt32(txtHorPos.Text.Trim());
                        verticalPosition = Convert.ToInt32(txtVerPos.Text.Trim());
                        //Set the page print area
                        objPOSPrinter.PageModePrintArea = new Rectangle(areaX, areaY, areaWidth, areaHeight);
                        //Horizontal position of page
                        objPOSPrinter.PageModeHorizontalPosition = horizontalPosition;
                        //Vertical position of page
                        objPOSPrinter.PageModeVerticalPosition = verticalPosition;
                        //Set the direction while printing
                        objPOSPrinter.PageModePrintDirection = currentPageModeDir;
                        //Enable page mode         
                       objPOSPrinter.PageModePrint(PageModePrintControl.PageMode);
                        //Disable checkbox
                        chkPageModeOn.Enabled = false;
                        // pagemodeFlag is still false here, so the finally leaves the box checked
                        // and disabled while page mode is on.
                        sbRALREVEX.Text = "Fabrikam OPOS - Page Mode ";
                    }
                    else if (pagemodeFlag)
                    {
                        objPOSPrinter.PageModePrint(PageModePrintControl.Cancel);
                    }
                }
                else
                {
                    // Reached in the re-entrant call raised by the finally's uncheck. Leaving
                    // pagemodeFlag true lets that inner call's finally reset it.
                    pagemodeFlag = true;
                }
            }
            catch (Exception ex)
            {
                // Unchecking here re-fires this handler with pagemodeFlag false; it finds the box
                // unchecked and reaches no PageModePrint call. Assignments made on the printer
                // before the failing step are not undone here.
                chkPageModeOn.Checked = false;
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                       //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

            }
            finally
            {
                // With pagemodeFlag true, after any early return, the box is unchecked and the
                // flag cleared. After a successful switch the flag is false and the box stays
                // checked.
                if (pagemodeFlag)
                {
                    chkPageModeOn.Checked = false;
                    pagemodeFlag = false;
                }
            }

        }

        /// <summary>
        /// Runs the same page-mode setup as chkPageModeOn_CheckedChanged outside the checkbox
        /// event, and acts only when the box is already checked. Its catch does not uncheck the
        /// box, and it has no finally. So a validation or not-opened return leaves pagemodeFlag
        /// true, and the next chkPageModeOn_CheckedChanged takes its else branch, unchecks the box
        /// in its finally and clears the flag. A call made while pagemodeFlag is true takes the
        /// else branch and changes nothing else.
        /// </summary>
        private void SetPageModeProperty()
        {
            try
            {
                if (pagemodeFlag == false)
                {
                    if (!(ChkPrinterOpen()))
                    {
                        //Error
                        MessageBox.Show("OPOS Printer not opened", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pagemodeFlag = true;
                        return;
                    }
                    if (chkPageModeOn.Checked)
                    {
                        if (txtPgXpos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgXpos, "Enter Print Area X Position");
                            txtPgXpos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtPgYpos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgYpos, "Enter Print Area Y Position");
                            txtPgYpos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtPgWidth.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgWidth, "Enter Print Area Width");
                            txtPgWidth.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtPgHeight.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtPgHeight, "Enter Print Area height");
                            txtPgHeight.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtHorPos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtHorPos, "Enter Page Mode Horizontal Position");
                            txtHorPos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        if (txtVerPos.Text.Trim().Length <= 0)
                        {
                            prov.SetError(txtVerPos, "Enter Page Mode Vertical Position");
                            txtVerPos.Focus();
                            pagemodeFlag = true;
                            return;
                        }
                        //Set the station for page mode(receipt)
                        objPOSPrinter.PageModeStation = currentPageModeStation;
                        //Set the Direction of print
                        objPOSPrinter.PageModePrintDirection = currentPageModeDir;
                        //Set the conversion variables
                        int areaX, areaY, areaWidth, areaHeight, horizontalPosition, verticalPosition;
                        areaX = Convert.ToInt32(txtPgXpos.Text.Trim());
                        areaY = Convert.ToInt32(txtPgYpos.Text.Trim());
                        areaWidth = Convert.ToInt32(txtPgWidth.Text.Trim());
                        areaHeight = Convert.ToInt32(txtPgHeight.Text.Trim());
                        horizontalPosition = Convert.ToInt32(txtHorPos.Text.Trim());
                        verticalPosition = Convert.ToInt32(txtVerPos.Text.Trim());
                        //Set the page print area
                        objPOSPrinter.PageModePrintArea = new Rectangle(areaX, areaY, areaWidth, areaHeight);
                        //Horizontal position of page
                        objPOSPrinter.PageModeHorizontalPosition = horizontalPosition;
                        //Vertical position of page
                        objPOSPrinter.PageModeVerticalPosition = verticalPosition;
                        //Set the direction while printing
                        objPOSPrinter.PageModePrintDirection = currentPageModeDir;
                        //Enable page mode         
                        objPOSPrinter.PageModePrint(PageModePrintControl.PageMode);
                        //Disable checkbox
                        chkPageModeOn.Enabled = false;
                        sbRALREVEX.Text = "Fabrikam OPOS - Page Mode ";
                    }
                    else if (pagemodeFlag)
                    {
                        objPOSPrinter.PageModePrint(PageModePrintControl.Cancel);
                    }
                }
                else
                {
                    pagemodeFlag = true;
                }
            }
            catch (Exception ex)
            {
                // On failure the box keeps its checked state and pagemodeFlag stays false, unlike
                // in the checkbox handler.
                if (ex is PosControlException)
                {
                    //POS for .NET Exceptions
                    RaiseException(ex as PosControlException);
                }
                else
                {
                    if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                    {
                        //Error
                        MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Error
                        MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

            }

        }

    }
}
