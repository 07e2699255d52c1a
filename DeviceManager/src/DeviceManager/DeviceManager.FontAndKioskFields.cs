/*
 * Handles input on a printer font form and a kiosk properties group of the device manager window.
 * Most key-press handlers drop any key that is not a digit, backspace or Return; four kiosk boxes
 * also let one decimal point through. Errors appear through dmErrorProvider and lblErrorMsg, and
 * key-press or text-change handlers clear them again. ValidateFont reads btnSave.Text as the mode
 * (Save or Update) and checks ZPL or CPCL entries for duplicates through lookup helpers that
 * reload the font data from GetFontXML on every call, then checks for empty fields. Return moves
 * focus on with ProcessTabKey, and leaving a kiosk box clamps its number into range.
 */
using MyCheckedComboBox;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManager {
    public partial class DeviceManager : Form {
        /// <summary>
        /// A right click makes the node under the pointer the selected node. When the click lands
        /// on no node, GetNodeAt gives null and that null is assigned.
        /// </summary>
        private void tvwFontInfo_MouseDown(object sender, MouseEventArgs e) {
            try {
                if (e.Button == MouseButtons.Right) {
                    tvwFontInfo.SelectedNode = tvwFontInfo.GetNodeAt(e.X, e.Y);
                }
            } catch (Exception ex) {
                // Errors are reported to the user here and not thrown further, so a failure in a
                // UI event does not escape the handler.
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Index 1 swaps which input is live: the character-set list instead of the font size.
        /// ValidateFont follows a matching split, requiring the character set only for the ZPL
        /// model and the font size only for other models.
        /// </summary>
        private void cmbPrinterModel_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (cmbPrinterModel.SelectedIndex == 1) {
                    txtFontSize.Enabled = false;
                    chkCmbCharacterSet.Enabled = true;
                } else {
                    txtFontSize.Enabled = true;
                    chkCmbCharacterSet.Enabled = false;
                }
                // Show and Focus run on both branches, after the Enabled flags are set.
                chkCmbCharacterSet.Show();
                chkCmbCharacterSet.Focus();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtFontSize_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // The error is cleared on every key, including keys rejected below, so any typing
                // in the box removes an earlier message.
                dmErrorProvider.SetError(txtFontSize, "");
                lblErrorMsg.Text = string.Empty;

                if (e.KeyChar == ' ') {
                    e.Handled = true;
                    return;
                }

                // Setting Handled stops the character from reaching the box. Char 8 is backspace,
                // and '\r' passes so that Return still reaches the box. For example, '7' is kept
                // and 'a' or '-' is dropped, so the field only ever receives non-negative whole
                // numbers by typing.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtFontHeight_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same digits-only filter as the font size box, applied to the font height.
                dmErrorProvider.SetError(txtFontHeight, "");
                lblErrorMsg.Text = string.Empty;

                if (e.KeyChar == ' ') {
                    e.Handled = true;
                    return;
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtFontWidth_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same digits-only filter as the font size box, applied to the font width.
                dmErrorProvider.SetError(txtFontWidth, "");
                lblErrorMsg.Text = string.Empty;

                if (e.KeyChar == ' ') {
                    e.Handled = true;
                    return;
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtLineHeight_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same digits-only filter as the font size box, applied to the line height.
                dmErrorProvider.SetError(txtLineHeight, "");
                lblErrorMsg.Text = string.Empty;

                if (e.KeyChar == ' ') {
                    e.Handled = true;
                    return;
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtInterGap_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same digits-only filter as the font size box, applied to the inter-character
                // gap.
                dmErrorProvider.SetError(txtInterGap, "");
                lblErrorMsg.Text = string.Empty;

                if (e.KeyChar == ' ') {
                    e.Handled = true;
                    return;
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtCharWidth_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same digits-only filter as the font size box, applied to the total character
                // width.
                dmErrorProvider.SetError(txtCharWidth, "");
                this.lblErrorMsg.Text = string.Empty;

                if (e.KeyChar == ' ') {
                    e.Handled = true;
                    return;
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtFontName_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // The font name takes any character. This handler only clears the error shown for
                // the field.
                dmErrorProvider.SetError(txtFontName, "");
                lblErrorMsg.Text = string.Empty;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure, which sets the error
        /// icon, the label text and focus on the offending control before returning false.
        /// Duplicate checks run before the empty-field checks, so a duplicate is reported ahead of
        /// a missing value. Any exception is rethrown to the caller rather than shown here.
        /// </summary>
        private bool ValidateFont() {
            try {
                // The mode comes from btnSave.Text; both sides are upper-cased and trimmed before
                // comparing. cmbPrinterModel.SelectedItem must be set, because ToString is called
                // on it throughout.
                string fontName = txtFontName.Text;
                string fontSize = txtFontSize.Text;

                //Validate Character Set for ZPL
                if (cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter && chkCmbCharacterSet.Text.Trim().Length == 0) {
                    this.dmErrorProvider.SetError(chkCmbCharacterSet, "Select atleast one Character Set");
                    this.lblErrorMsg.Text = "Select atleast one Character Set";
                    this.chkCmbCharacterSet.Focus();
                    return false;
                }

                //Validate CharacterSetNumber for ZPL Printer -  Start.
                if ((btnSave.Text.ToUpper().Trim() == "Save".ToUpper().Trim())
                   && cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter
                   && IsAlreadyExistsCharacterSetNumberInZPL(chkCmbCharacterSet.Text.Trim())) {
                    // In Save mode IsAlreadyExistsCharacterSetNumberInZPL counts any row holding
                    // this number, except rows whose face is D, A or F.
                    this.dmErrorProvider.SetError(chkCmbCharacterSet, "Character Set Number already exists");
                    this.lblErrorMsg.Text = "Character Set Number already exists";
                    this.chkCmbCharacterSet.Focus();
                    return false;
                }
                //Validate Character Set for ZPL - End.

                //Validate Font Index and Font Face/Size for save.
                #region Save
                //1. Compare Font Face and Font Size/Index Configured in ZPL
                //2. Compare Font Face/Size configured in CPCL
                if (btnSave.Text.ToUpper().Trim() == "Save".ToUpper().Trim()) {
                    // ZPL fonts are matched on the face alone. CPCL fonts are matched on face and
                    // size together, so the same CPCL face may be saved again with a different
                    // size.
                    if (cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter) {
                        if (IsAlreadyExistsFontNameZPL(fontName)) {
                            this.dmErrorProvider.SetError(txtFontName, "Font TypeFace Index already exists");
                            this.lblErrorMsg.Text = "Font TypeFace Index already exists";
                            this.txtFontName.Focus();
                            return false;
                        }
                    } else {
                        if (IsAlreadyExistsFontNameCPCL(fontName, fontSize)) {
                            this.dmErrorProvider.SetError(txtFontName, "Font TypeFace Index already exists");
                            // Both boxes are flagged because the CPCL match uses the pair.
                            this.dmErrorProvider.SetError(txtFontSize, "Font TypeFace Index already exists");
                            this.lblErrorMsg.Text = "Font TypeFace Index already exists";
                            this.txtFontName.Focus();
                            return false;
                        }
                    }
                }
                #endregion

                //Validate CharacterSetNumber for ZPL Printer -  Start.
                if ((btnSave.Text.ToUpper().Trim() == "Update".ToUpper().Trim())
                   && cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter
                   && IsAlreadyExistsCharacterSetNumberInZPL(chkCmbCharacterSet.Text.Trim())) {

                    // In Update mode the character-set helper leaves out the row whose Font_Index
                    // equals txtFontIndex, so the row being edited does not clash with its own
                    // number.
                    this.dmErrorProvider.SetError(chkCmbCharacterSet, "Character Set Number already exists");
                    this.lblErrorMsg.Text = "Character Set Number already exists";
                    this.chkCmbCharacterSet.Focus();
                    return false;
                }

                if (btnSave.Text.ToUpper().Trim() == "Update".ToUpper().Trim()) {
                    // Update mode needs a selected node in tvwFontInfo; its text is stored in the
                    // form's fontNameModifiable field. The comparisons below treat a ZPL node's
                    // text as the face alone and a CPCL node's text as "face,size".
                    fontNameModifiable = tvwFontInfo.SelectedNode.Text.ToString().Trim();
                    if (cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter) {
                        //1. Compare Font Face and Font Size/Index Configured in ZPL
                        if (IsAlreadyExistsFontNameZPL(fontName) && fontNameModifiable != txtFontName.Text) {
                            this.dmErrorProvider.SetError(txtFontName, "Font TypeFace Index already exists");
                            this.lblErrorMsg.Text = "Font TypeFace Index already exists";
                            this.txtFontName.Focus();
                            return false;
                        }
                    } else {
                        //2. Compare Font Face/Size configured in CPCL
                        if (IsAlreadyExistsFontNameCPCL(fontName, fontSize) && fontNameModifiable != (txtFontName.Text + "," + txtFontSize.Text)) {
                            this.dmErrorProvider.SetError(txtFontName, "Font TypeFace Index already exists");
                            this.dmErrorProvider.SetError(txtFontSize, "Font TypeFace Index already exists");
                            this.lblErrorMsg.Text = "Font TypeFace Index already exists";
                            this.txtFontName.Focus();
                            return false;
                        }
                    }
                }
                //Validate Font Index and Font Face/Size for Update  - End.

                //Validate all fields
                if (txtFontName.Text.Trim().Trim().Length == 0) {
                    this.dmErrorProvider.SetError(txtFontName, "Enter Font Name");
                    this.lblErrorMsg.Text = "Enter Font Name";
                    this.txtFontName.Focus();
                    return false;
                }

                if ((cmbPrinterModel.SelectedItem.ToString() != constZPLPrinter) && txtFontSize.Text.Trim().Length == 0) {
                    this.dmErrorProvider.SetError(txtFontSize, "Enter Font Size");
                    this.lblErrorMsg.Text = "Enter Font Size";
                    this.txtFontSize.Focus();
                    return false;
                }

                if (txtFontHeight.Text.Trim().Trim().Length == 0) {
                    this.dmErrorProvider.SetError(txtFontHeight, "Enter Font Height");
                    this.lblErrorMsg.Text = "Enter Font Height";
                    this.txtFontHeight.Focus();
                    return false;
                }

                if (txtFontWidth.Text.Trim().Trim().Length == 0) {
                    this.dmErrorProvider.SetError(txtFontWidth, "Enter Font Width");
                    this.lblErrorMsg.Text = "Enter Font Width";
                    this.txtFontWidth.Focus();
                    return false;
                }

                if (txtLineHeight.Text.Trim().Trim().Length == 0) {
                    this.dmErrorProvider.SetError(txtLineHeight, "Enter Line Height");
                    this.lblErrorMsg.Text = "Enter Line Height";
                    this.txtLineHeight.Focus();
                    return false;
                }

                if (txtInterGap.Text.Trim().Trim().Length == 0) {
                    this.dmErrorProvider.SetError(txtInterGap, "Enter Inter Character Gap");
                    this.lblErrorMsg.Text = "Enter Inter Character Gap";
                    this.txtInterGap.Focus();
                    return false;
                }

                if (txtCharWidth.Text.Trim().Trim().Length == 0) {
                    this.dmErrorProvider.SetError(txtCharWidth, "Enter Total Character Width");
                    this.lblErrorMsg.Text = "Enter Total Character Width";
                    this.txtCharWidth.Focus();
                    return false;
                }
            } catch (Exception ex) {
                // The exception is passed to the caller.
                throw ex;
            }
            // Reached only when every check above has passed.
            return true;
        }

        /// <summary>
        /// Returns true when a row of the ZPL table has a Font_Index whose text exactly equals
        /// fontIndex.
        /// </summary>
        private bool IsAlreadyExistsFontIndexZPL(string fontIndex) {
            bool retVal = false;
            DataSet dsXML = new DataSet();
            try {
                // The empty DataSet created above is replaced by the one from GetFontXML. The
                // finally block disposes whichever set dsXML holds, on every path including the
                // early return.
                dsXML = GetFontXML();
                DataTable dtZPL = new DataTable();
                int intTablesCount = dsXML.Tables.Count;
                DataTable[] arrDT = new DataTable[intTablesCount];
                for (int i = 0; i < intTablesCount; i++) {
                    arrDT[i] = dsXML.Tables[i];
                    // The table name is upper-cased before it is compared with the constant. If
                    // several tables match, the last one wins. If none match, dtZPL stays an empty
                    // new table, the loop below does not run, and the result is false.
                    if (arrDT[i].TableName.ToString().ToUpper() == DeviceManager.constZPLPrinter)
                        dtZPL = arrDT[i];
                }
                for (int i = 0; i < dtZPL.Rows.Count; i++) {
                    // An exact, case-sensitive string comparison of the stored index with the
                    // argument.
                    if (dtZPL.Rows[i]["Font_Index"].ToString() == fontIndex) {
                        retVal = true;
                        return retVal;
                    }
                }
                return retVal;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dsXML != null) {
                    dsXML.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when a row uses the given character set number. While the button reads
        /// Update, the row must also not be the row being edited, which is matched through
        /// txtFontIndex. Faces D, A and F are skipped, so they may share a number. While the button
        /// reads Save, any such row counts.
        /// </summary>
        private bool IsAlreadyExistsCharacterSetNumberInZPL(string characterSetNumber) {
            bool retVal = false;
            DataSet dsXML = new DataSet();
            try {
                dsXML = GetFontXML();
                DataTable dtZPL = new DataTable();
                int intTablesCount = dsXML.Tables.Count;
                DataTable[] arrDT = new DataTable[intTablesCount];
                for (int i = 0; i < intTablesCount; i++) {
                    arrDT[i] = dsXML.Tables[i];
                    if (arrDT[i].TableName.ToString().ToUpper() == DeviceManager.constZPLPrinter)
                        dtZPL = arrDT[i];
                }

                for (int i = 0; i < dtZPL.Rows.Count; i++) {
                    DataRow dr = dtZPL.Rows[i];
                    // Values are compared as text, so "3" and "03" count as different numbers.
                    string zplCharacterSetNumber = dr["CharacterSetNumber"].ToString();
                    string zplFontIndex = dr["Font_Index"].ToString();
                    string zplFontFace = dr["Font_Face"].ToString();
                    // The face test upper-cases the stored value, so a lowercase "a" is skipped
                    // like "A". Example in Update mode with txtFontIndex "5" and number "3": a row
                    // with index 7, face "B" and number 3 gives true; a row with face "a" and
                    // number 3 is ignored, and so is the row with index 5.
                    if (zplFontFace.ToUpper() != "D" && zplFontFace.ToUpper() != "A" && zplFontFace.ToUpper() != "F"
                       && zplCharacterSetNumber == characterSetNumber
                       && (btnSave.Text.ToUpper().Trim() == "Save".ToUpper().Trim()
                           || (btnSave.Text.ToUpper().Trim() == "Update".ToUpper().Trim()
                               && this.txtFontIndex.Text != zplFontIndex))) {
                        retVal = true;
                        return retVal;
                    }
                }
                return retVal;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dsXML != null) {
                    dsXML.Dispose();
                }
            }
        }

        /// <summary>
        /// Same lookup as IsAlreadyExistsFontIndexZPL, but run on the table matching
        /// constCPCLPrinter.
        /// </summary>
        private bool IsAlreadyExistsFontIndexCPCL(string fontIndex) {
            bool retVal = false;
            DataSet dsXML = new DataSet();
            try {
                dsXML = GetFontXML();
                DataTable dtCPCL = new DataTable();
                int intTablesCount = dsXML.Tables.Count;
                DataTable[] arrDT = new DataTable[intTablesCount];
                for (int i = 0; i < intTablesCount; i++) {
                    arrDT[i] = dsXML.Tables[i];
                    // When no table name matches, dtCPCL stays empty and the method returns false.
                    if (arrDT[i].TableName.ToString().ToUpper() == constCPCLPrinter)
                        dtCPCL = arrDT[i];
                }
                for (int i = 0; i < dtCPCL.Rows.Count; i++) {
                    if (dtCPCL.Rows[i]["Font_Index"].ToString() == fontIndex) {
                        retVal = true;
                        return retVal;
                    }
                }
                return retVal;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dsXML != null) {
                    dsXML.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when any ZPL row has a Font_Face equal to fontName. The comparison is
        /// case-sensitive and does not trim, so stored "B" and input "b" do not match.
        /// </summary>
        private bool IsAlreadyExistsFontNameZPL(string fontName) {
            bool retVal = false;
            DataSet dsXML = new DataSet();
            try {
                dsXML = GetFontXML();
                DataTable dtZPL = new DataTable();
                int intTablesCount = dsXML.Tables.Count;
                DataTable[] arrDT = new DataTable[intTablesCount];
                for (int i = 0; i < intTablesCount; i++) {
                    arrDT[i] = dsXML.Tables[i];
                    if (arrDT[i].TableName.ToString().ToUpper() == constZPLPrinter)
                        dtZPL = arrDT[i];
                }
                for (int i = 0; i < dtZPL.Rows.Count; i++) {
                    // ValidateFont passes txtFontName.Text as it stands, without trimming.
                    if (dtZPL.Rows[i]["Font_Face"].ToString() == fontName) {
                        retVal = true;
                        return retVal;
                    }
                }
                return retVal;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dsXML != null) {
                    dsXML.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when a CPCL row holds the same face and size pair. ValidateFont uses it for
        /// both Save and Update, excluding the edited node itself in Update mode.
        /// </summary>
        private bool IsAlreadyExistsFontNameCPCL(string fontName, string fontSize) {
            bool retVal = false;
            DataSet dsXML = new DataSet();
            try {
                dsXML = GetFontXML();
                DataTable dtCPCL = new DataTable();
                int intTablesCount = dsXML.Tables.Count;
                DataTable[] arrDT = new DataTable[intTablesCount];
                for (int i = 0; i < intTablesCount; i++) {
                    arrDT[i] = dsXML.Tables[i];
                    if (arrDT[i].TableName.ToString().ToUpper() == constCPCLPrinter)
                        dtCPCL = arrDT[i];
                }
                //1. Compare Font Name and Font Size Configured in CPCL
                for (int i = 0; i < dtCPCL.Rows.Count; i++) {
                    DataRow dr = dtCPCL.Rows[i];
                    // The stored face and size are upper-cased and joined with a comma; the
                    // arguments are joined the same way but keep their case. Example: stored face
                    // "7" and size "0" give "7,0", which matches arguments "7" and "0".
                    if (dr["Font_Face"].ToString().ToUpper() + "," + dr["Font_Size"].ToString().ToUpper() == fontName + "," + fontSize) {
                        retVal = true;
                        return retVal;
                    }
                }
                return retVal;
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (dsXML != null) {
                    dsXML.Dispose();
                }
            }
        }

        private void btnKioskProperties_Click(object sender, EventArgs e) {
            // BringToFront draws the group over any sibling controls that overlap it.
            this.grpKiosk.Visible = true;
            this.grpKiosk.BringToFront();
        }

        private void btnKioskOK_Click(object sender, EventArgs e) {
            // Only hides the group. Nothing here checks the values; the Leave handlers of each box
            // do that.
            this.grpKiosk.Visible = false;
        }

        private void radRetractTimeout_CheckedChanged(object sender, EventArgs e) {
            // Starting read-only and unlocking only while the radio button is checked covers both
            // directions, since CheckedChanged is raised when the button is checked and again when
            // it is cleared.
            this.txtRetractTimeout.ReadOnly = true;

            if (radRetractTimeout.Checked)
                this.txtRetractTimeout.ReadOnly = false;
        }

        private void txtUncutAmount_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Whole numbers only: unlike the four boxes that accept one decimal point, '.' is
                // rejected here. On a rejected key the tab control is switched to page 3 and focus
                // is put back on this box.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    this.txtUncutAmount.Focus();
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtCutMargin_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Counts the dots already in the box by removing them and comparing lengths.
                // Example: "2.5" has length 3 and "25" has length 2, so decimalCount is 1 and a
                // second '.' is refused below.
                int decimalCount = 0;
                if (txtCutMargin.Text != string.Empty) {
                    string str = this.txtCutMargin.Text;
                    decimalCount = (str.Length - str.Replace(".", string.Empty).Length);
                }

                // The first filter rejects everything except digits, backspace, '.' and Return.
                // The return means the second check is reached only for allowed keys.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '\r') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    this.txtCutMargin.Focus();
                    return;
                }

                // Only a second decimal point gets an error message. Other rejected keys are
                // dropped without one.
                if (decimalCount >= 1 && e.KeyChar == '.') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtCutMargin, "Invalid Cut Margin");
                    this.lblErrorMsg.Text = "Invalid Cut Margin";
                    this.txtCutMargin.Focus();
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtCutMargin_TextChanged(object sender, EventArgs e) {
            try {
                // Any change to the text clears the error and enables Cancel, including a change
                // made in code. The clamp methods therefore set their error after they change the
                // text.
                dmErrorProvider.SetError(txtCutMargin, string.Empty);
                lblErrorMsg.Text = string.Empty;
                this.btnCancel.Enabled = true;
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtPresenterLoopLength_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same one-decimal-point filter as the cut margin, applied to the presenter loop
                // length.
                int decimalCount = 0;
                if (txtPresenterLoopLength.Text != string.Empty) {
                    string str = this.txtPresenterLoopLength.Text;
                    decimalCount = (str.Length - str.Replace(".", string.Empty).Length);
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '\r') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    this.txtPresenterLoopLength.Focus();
                    return;
                }

                if (decimalCount >= 1 && e.KeyChar == '.') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtPresenterLoopLength, "Invalid Presenter Loop Length");
                    this.lblErrorMsg.Text = "Invalid Presenter Loop Length";
                    this.txtPresenterLoopLength.Focus();
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtPresentLength_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same one-decimal-point filter as the cut margin, applied to the present length.
                int decimalCount = 0;
                if (txtPresentLength.Text != string.Empty) {
                    string str = this.txtPresentLength.Text;
                    decimalCount = (str.Length - str.Replace(".", string.Empty).Length);
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '\r') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    this.txtPresentLength.Focus();
                    return;
                }

                if (decimalCount >= 1 && e.KeyChar == '.') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtPresentLength, "Invalid Additional Presenter Length");
                    this.lblErrorMsg.Text = "Invalid Additional Presenter Length";
                    this.txtPresentLength.Focus();
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtWallCompensation_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Same one-decimal-point filter as the cut margin, applied to the wall
                // compensation.
                int decimalCount = 0;
                if (txtWallCompensation.Text != string.Empty) {
                    string str = this.txtWallCompensation.Text;
                    decimalCount = (str.Length - str.Replace(".", string.Empty).Length);
                }

                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '\r') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    this.txtWallCompensation.Focus();
                    return;
                }

                if (decimalCount >= 1 && e.KeyChar == '.') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    dmErrorProvider.SetError(txtWallCompensation, "Invalid Kisok Wall Compensation");
                    this.lblErrorMsg.Text = "Invalid Kisok Wall Compensation";
                    this.txtWallCompensation.Focus();
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtRetractTimeout_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Whole numbers only, as for the uncut amount. The box is read-only unless
                // radRetractTimeout is checked, in which case a ReadOnly TextBox still raises
                // KeyPress but does not accept the typed character.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r') {
                    e.Handled = true;
                    this.tabctrlMain.SelectedIndex = 3;
                    this.txtRetractTimeout.Focus();
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtUncutAmount_TextChanged(object sender, EventArgs e) {
            try {
                dmErrorProvider.SetError(txtUncutAmount, string.Empty);
                lblErrorMsg.Text = string.Empty;
                this.btnCancel.Enabled = true;
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtPresenterLoopLength_TextChanged(object sender, EventArgs e) {
            try {
                dmErrorProvider.SetError(txtPresenterLoopLength, string.Empty);
                lblErrorMsg.Text = string.Empty;
                this.btnCancel.Enabled = true;
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtPresentLength_TextChanged(object sender, EventArgs e) {
            try {
                dmErrorProvider.SetError(txtPresentLength, string.Empty);
                lblErrorMsg.Text = string.Empty;
                this.btnCancel.Enabled = true;
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtWallCompensation_TextChanged(object sender, EventArgs e) {
            try {
                dmErrorProvider.SetError(txtWallCompensation, string.Empty);
                lblErrorMsg.Text = string.Empty;
                this.btnCancel.Enabled = true;
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void txtRetractTimeout_TextChanged(object sender, EventArgs e) {
            try {
                dmErrorProvider.SetError(txtRetractTimeout, string.Empty);
                lblErrorMsg.Text = string.Empty;
                this.btnCancel.Enabled = true;
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        private void btnPrevious_Click(object sender, EventArgs e) {
            // Index 2 is the page before the kiosk page. Index 3 is the page that the kiosk
            // key-press and clamp handlers switch to.
            this.tabctrlMain.SelectedIndex = 2;
        }

        private void btnNextConfig_Click(object sender, EventArgs e) {
            this.tabctrlMain.SelectedIndex = 3;
        }

        private void txtUncutAmount_Leave(object sender, EventArgs e) {
            try {
                UncutAmountValidation();
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// ProcessTabKey(true) moves focus to the next control in tab order. Focus leaving this box
        /// raises its Leave event, so pressing Return also runs the range check.
        /// </summary>
        private void txtUncutAmount_KeyDown(object sender, KeyEventArgs e) {
            //13 is keyvalue for Return
            if (e.KeyValue.ToString() == "13") {
                this.ProcessTabKey(true);
            }
        }

        private void txtRetractTimeout_KeyDown(object sender, KeyEventArgs e) {
            //13 is keyvalue for Return
            if (e.KeyValue.ToString() == "13") {
                this.ProcessTabKey(true);
            }
        }

        private void txtCutMargin_KeyDown(object sender, KeyEventArgs e) {
            //13 is keyvalue for Return
            if (e.KeyValue.ToString() == "13") {
                this.ProcessTabKey(true);
            }
        }

        private void txtPresenterLoopLength_KeyDown(object sender, KeyEventArgs e) {
            //13 is keyvalue for Return
            if (e.KeyValue.ToString() == "13") {
                this.ProcessTabKey(true);
            }
        }

        private void txtPresentLength_KeyDown(object sender, KeyEventArgs e) {
            //13 is keyvalue for Return
            if (e.KeyValue.ToString() == "13") {
                this.ProcessTabKey(true);
            }
        }

        private void txtWallCompensation_KeyDown(object sender, KeyEventArgs e) {
            //13 is keyvalue for Return
            if (e.KeyValue.ToString() == "13") {
                this.ProcessTabKey(true);
            }
        }

        // The font fields move on to the next field on Return, as the kiosk fields do.
        private void txtFontName_KeyDown(object sender, KeyEventArgs e) { txtUncutAmount_KeyDown(sender, e); }
        /// <summary>
        /// Only e is read by txtUncutAmount_KeyDown, so the same handler serves any box.
        /// </summary>
        private void txtFontSize_KeyDown(object sender, KeyEventArgs e) { txtUncutAmount_KeyDown(sender, e); }
        private void txtFontHeight_KeyDown(object sender, KeyEventArgs e) { txtUncutAmount_KeyDown(sender, e); }
        private void txtFontWidth_KeyDown(object sender, KeyEventArgs e) { txtUncutAmount_KeyDown(sender, e); }
        private void txtLineHeight_KeyDown(object sender, KeyEventArgs e) { txtUncutAmount_KeyDown(sender, e); }
        private void txtInterGap_KeyDown(object sender, KeyEventArgs e) { txtUncutAmount_KeyDown(sender, e); }
        private void txtCharWidth_KeyDown(object sender, KeyEventArgs e) { txtUncutAmount_KeyDown(sender, e); }

        /// <summary>
        /// Like the cut margin, the other kiosk values are brought into their ranges (those of
        /// ValidateKioskProperties) when focus leaves.
        /// </summary>
        private void txtRetractTimeout_Leave(object sender, EventArgs e) {
            // Range 0 to 300 with zeroAllowed false, so an empty box becomes "0" (the minimum).
            // Example: 350 becomes "300" with the Maximum message.
            KioskValueLeave(txtRetractTimeout, "Retract timeout", 0, 300, false);
        }

        private void txtPresenterLoopLength_Leave(object sender, EventArgs e) {
            // Range 3 to 1023, and 0 is also accepted. An empty box becomes "0"; a 2 becomes "3";
            // a 1500 becomes "1023".
            KioskValueLeave(txtPresenterLoopLength, "Presenter loop length", 3, 1023, true);
        }

        private void txtPresentLength_Leave(object sender, EventArgs e) {
            // Range 0 to 255. Example: 300 becomes "255".
            KioskValueLeave(txtPresentLength, "Present length", 0, 255, false);
        }

        private void txtWallCompensation_Leave(object sender, EventArgs e) {
            // Range 0 to 255, as for the present length.
            KioskValueLeave(txtWallCompensation, "Wall compensation", 0, 255, false);
        }

        /// <summary>
        /// Runs the shared clamp and turns any exception, such as unparsable text, into a message
        /// box so it does not leave the Leave event.
        /// </summary>
        private void KioskValueLeave(TextBox valueBox, string valueName, double minValue, double maxValue, bool zeroAllowed) {
            try {
                KioskValueValidation(valueBox, valueName, minValue, maxValue, zeroAllowed);
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Keeps the uncut amount at 0 or between 10 and 60 inclusive.
        /// </summary>
        private void UncutAmountValidation() {
            // With zeroAllowed true, an empty box becomes "0". Example: 5 becomes "10" with the
            // Minimum message, and 75 becomes "60".
            KioskValueValidation(txtUncutAmount, "Uncut amount", 10, 60, true);
        }

        /// <summary>
        /// Keeps a kiosk value between minValue and maxValue inclusive, or at 0 when zeroAllowed,
        /// as CutMarginValidation does for the cut margin: an empty field becomes the lowest
        /// allowed value, a value above the range becomes maxValue and one below it minValue, each
        /// with a message; a value in range is left as it is with no message.
        /// </summary>
        private void KioskValueValidation(TextBox valueBox, string valueName, double minValue, double maxValue, bool zeroAllowed) {
            string msg = string.Empty;
            ClearKioskErrorProvider();

            if (valueBox.Text.Trim().Length == 0) {
                // With zeroAllowed true the empty box gets "0", which can be lower than minValue.
                // The message still says Minimum in both cases. The tab control is not switched on
                // this path.
                valueBox.Text = zeroAllowed ? "0" : minValue.ToString();
                msg = "Invalid value..." + valueName + " set to Minimum value";
            } else {
                double value = Convert.ToDouble(valueBox.Text);

                // An in-range value returns before any message is set.
                if ((zeroAllowed && value == 0) || (value >= minValue && value <= maxValue)) {
                    return;
                }

                // Only out-of-range values reach this line, so the value is either above maxValue
                // or below minValue. Example: 1500 with a maximum of 1023 gives "1023"; 2 with a
                // minimum of 3 gives "3".
                valueBox.Text = (value > maxValue ? maxValue : minValue).ToString();
                msg = "Invalid value..." + valueName + " set to " + (value > maxValue ? "Maximum" : "Minimum") + " value";
                this.tabctrlMain.SelectedIndex = 3;
            }

            // This runs after the text has been assigned. Assigning Text raises the box's
            // TextChanged, which clears the error, so setting the error earlier would be wiped
            // out.
            dmErrorProvider.SetError(valueBox, msg);
            lblErrorMsg.Text = msg;
        }

        private void txtCutMargin_Leave(object sender, EventArgs e) {
            try {
                // Exceptions rethrown by CutMarginValidation, including parse failures, end up in
                // the message box.
                CutMarginValidation();
            } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fabrikam OPOS Device Manager " + version, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Keeps the cut margin between 2 and 9 inclusive and rethrows errors to
        /// txtCutMargin_Leave.
        /// </summary>
        private void CutMarginValidation() {
            try {
                string msg = string.Empty;
                ClearKioskErrorProvider();

                // The length test does not trim, unlike KioskValueValidation. An empty box becomes
                // "2" and gets the Minimum message.
                if (this.txtCutMargin.Text.Length == 0) {
                    this.txtCutMargin.Text = "2";
                    msg = "Invalid value...Cut margin set to Minimum value";
                } else {
                    double cutMarginValue = Convert.ToDouble(txtCutMargin.Text);

                    if (cutMarginValue == 0) {
                        this.txtCutMargin.Text = "2";
                        msg = "Invalid value...Cut margin set to Minimum value";
                    }

                    // A value from 2 to 9 returns with the text left unchanged and no message.
                    if (cutMarginValue == 0 || (cutMarginValue <= 9 && cutMarginValue >= 2)) {
                        return;
                    }

                    // Example: 12.5 becomes "9" with the Maximum message, and 1.5 becomes "2" with
                    // the Minimum message. Either way the tab control moves to page 3. Negative
                    // values cannot be typed, because the key filter rejects '-'.
                    if (cutMarginValue != 0 && (cutMarginValue < 2 || cutMarginValue > 9)) {
                        if (cutMarginValue > 9) {
                            this.txtCutMargin.Text = "9";
                            msg = "Invalid value...Cut margin set to Maximum value";
                        }

                        if (cutMarginValue < 2) {
                            this.txtCutMargin.Text = "2";
                            msg = "Invalid value...Cut margin set to Minimum value";
                        }
                        this.tabctrlMain.SelectedIndex = 3;
                    }
                }

                // This is set after any Text assignment, for the same reason as in
                // KioskValueValidation: the TextChanged handler clears the error when the text
                // changes.
                dmErrorProvider.SetError(this.txtCutMargin, msg);
                lblErrorMsg.Text = msg;
            } catch (Exception ex) {
                // The exception is passed to txtCutMargin_Leave.
                throw ex;
            }
        }
    }
}
