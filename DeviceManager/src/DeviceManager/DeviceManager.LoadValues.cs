/*
 * Fills the device manager form's controls from two sources. One is defaults: the "cpcl" or "zpl"
 * section of a defaults XML, and per-model values from objReadPrinterNames for the model named in
 * cmbDeviceName. The other is a logical device's stored settings in the objRALREVEXConfig member.
 * LoadValues chooses the section by printer language, copies values into shared string fields such
 * as portName, printspeed and units, pushes them into controls, and ends with LoadKioskProperties.
 * UpdateAllView picks a logical device, shows the group for its port type, converts stored lengths
 * by the selected unit and rebuilds the print speed list. ShowKioskSettings appends a kiosk tab
 * and narrows the tracking, media and operation-mode choices, and LoadKioskProperties undoes that
 * when four tabs are present. ReadKioskProperties and ResetKioskProperties fill that tab from
 * stored values or model defaults, and small helpers turn parity, flow-control and speed codes
 * into combo box text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceManager;

namespace DeviceManager
{
    public partial class DeviceManager : System.Windows.Forms.Form
    {
        #region FormRegions
        /// <summary>
        /// Resets the port selectors, then loads defaults for the model named in cmbDeviceName. The
        /// printer language picks the "cpcl" or "zpl" section, and objReadPrinterNames supplies
        /// model values such as units, label length, darkness and speed bounds. Results go into
        /// shared fields and into controls. If the language matches neither constant, only the port
        /// and address resets happen before LoadKioskProperties runs.
        /// </summary>
        private void LoadValues()
        {
            try
            {
                // Load Port Combobox contents -Default - COM1,None
                if (cmbParallelPortName.Items.Count == 0)
                    cmbParallelPortName.SelectedIndex = -1;
                else
                {
                    // portName is set here and again in the serial block below, so when both lists
                    // have items the serial default wins. Either value is replaced by the
                    // section's port name when the language is CPCL or ZPL.
                    cmbParallelPortName.SelectedIndex = 0;
                    portName = "LPT1";
                }

                if (cmbPortName.Items.Count == 0)
                    cmbPortName.SelectedIndex = -1;
                else
                {
                    cmbPortName.SelectedIndex = 0;
                    portName = "COM1";
                }

                // Both address controls are emptied so neither keeps text from an earlier load.
                cmbIPAddress.Text = string.Empty;
                mkdIPAddress.Text = string.Empty;

                // This local hides the class member of the same name that ReadKioskProperties and
                // UpdateAllView read, so the defaults are read through this new instance and not
                // through that member.
                RALREVEXDeviceconfig objRALREVEXConfig = new RALREVEXDeviceconfig();
                // A negative return from LoadXml is the failure signal that leads to
                // TerminateApplication.
                if (objRALREVEXConfig.LoadXml(defaultsXmlPath) < 0)
                {
                    TerminateApplication();
                }
                string curDeviceName = cmbDeviceName.Text.ToString();
                // The model's language string picks which defaults section is read. The
                // comparisons below ignore case and surrounding spaces, so a value that differs
                // from the constant only in those ways still matches.
                string printerLanguage = objReadPrinterNames.GetPrinterLanguage(curDeviceName);

                if (printerLanguage.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim())
                {
                    // Serial, port, cutter and layout settings come from the language-wide "cpcl"
                    // section, while the reads through objReadPrinterNames are specific to the
                    // chosen model.
                    string sectionName = "cpcl";
                    stopBit = objRALREVEXConfig.ReadProperty(sectionName, constStopBits);
                    dataBits = objRALREVEXConfig.ReadProperty(sectionName, constDataBits);
                    parity = objRALREVEXConfig.ReadProperty(sectionName, constParity);
                    flowControl = objRALREVEXConfig.ReadProperty(sectionName, constFlowControl);
                    bitsPerSec = objRALREVEXConfig.ReadProperty(sectionName, constBaudRate);
                    portName = objRALREVEXConfig.ReadProperty(sectionName, constPortName);
                    portNumber = objRALREVEXConfig.ReadProperty(sectionName, constPortNumber);
                    isCutterEquipped = objRALREVEXConfig.ReadProperty(sectionName, constIsCutterEquipped);
                    enableAuditLog = objRALREVEXConfig.ReadProperty(sectionName, constEnableAuditLog);
                    notifyTearOff = objRALREVEXConfig.ReadProperty(sectionName, constNotifyEnabled);
                    parOutBufSize = objRALREVEXConfig.ReadProperty(sectionName, constParOutBufSize);


                    units = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constUnits);
                    // This early assignment is overwritten by the units check further down, which
                    // substitutes "Cm" when the model gives no units.
                    this.cmbUnits.Text = units;
                    labelLength = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constLabelLength);
                    pageWidth = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPageWidth);

                    darkness = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constDarkness);
                    printspeed = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeed);
                    printspeedMax = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMax);
                    printspeedMin = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMin);
                    // The polling interval is fixed at 60 here rather than read from either
                    // source; UpdateAllView shows the stored value instead.
                    pollingInterval = "60";

                    // When the model gives no default speed, one is derived from the maximum. A
                    // maximum of "3" or "4" gives "2", and any other maximum, empty included,
                    // gives "4". For example, printspeedMax "6" with an empty printspeed yields
                    // "4".
                    if (printspeed.Length == 0)
                    {
                        if (printspeedMax == "3" || printspeedMax == "4")
                        {
                            printspeed = "2";
                        }
                        else
                        {
                            printspeed = "4";
                        }
                    }
                    lHomeLeft = objRALREVEXConfig.ReadProperty(sectionName, constLabelHomeLeft);
                    lHomeTop = objRALREVEXConfig.ReadProperty(sectionName, constLabelHomeTop);
                    mediaType = objRALREVEXConfig.ReadProperty(sectionName, constMediaType);
                    trackingMode = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constTrackingMode);
                    dpiValue = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constDPI);
                    RecLinesToPaperCut = objRALREVEXConfig.ReadProperty(sectionName, constRecLinesToPaperCut);
                    defaultFontSizeValue = objRALREVEXConfig.ReadProperty(sectionName, constDefaulFontSize);
                    defaultFontValue = objRALREVEXConfig.ReadProperty(sectionName, constDefaulFont);
                    // Only the operation mode read is guarded. If it throws, the mode falls back
                    // to empty and loading continues, while a failure in any other read
                    // propagates.
                    try
                    {
                        OperationMode = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constOperationMode);
                    }
                    catch
                    {
                        OperationMode = string.Empty;
                    }

                    cmbStopBits.Text = stopBit;
                    cmbDataBits.Text = dataBits;
                    // Only code "0" selects an item, the first in each list; other parity or flow
                    // codes leave the current selection as it was.
                    if (parity == "0")
                        cmbParity.SelectedIndex = 0;
                    if (flowControl == "0")
                        cmbFlowCtrl.SelectedIndex = 0;
                    cmbBitsPerSec.Text = bitsPerSec;
                    cmbPortName.Text = portName;
                    txtPortNumber.Text = portNumber;
                    txtParOutBufSize.Text = parOutBufSize;

                    // Convert.ToInt32 throws FormatException for an empty or non-numeric bound,
                    // which aborts LoadValues before the speed list is rebuilt; a null bound
                    // converts to 0.
                    int printSpeedMinStart = System.Convert.ToInt32(printspeedMin);
                    int printSpeedMaxStart = System.Convert.ToInt32(printspeedMax);

                    cmbPrintSpeed.Items.Clear();


                    // Adds one plain integer item per speed from min to max inclusive. For
                    // example, min 2 and max 5 give items 2, 3, 4 and 5, and a min above max
                    // leaves the list empty.
                    for (int index = printSpeedMinStart; index <= printSpeedMaxStart; index++)
                    {
                        cmbPrintSpeed.Items.Add(index);

                    }

                    // The speed is selected after the list is rebuilt so its text can match one of
                    // the new items.
                    PrintspeedCPCLValues(printspeed);
                    this.txtLabelLength.Text = labelLength;
                    this.txtPageWidth.Text = pageWidth;

                    this.txtDarkness.Text = darkness;
                    this.txtPollingInterval.Text = pollingInterval;
                    this.txtLabelHomeLeft.Text = lHomeLeft;
                    this.txtLabelHomeTop.Text = lHomeTop;


                    // A media type of "Direct" in any case is widened to "Direct Thermal", the
                    // wording used in the media lists that LoadKioskProperties and
                    // ShowKioskSettings fill.
                    if (mediaType.ToUpper().Trim() == "Direct".ToUpper().Trim())
                        mediaType = "Direct Thermal";
                    this.cmbMediaType.Text = mediaType;
                    this.cmbMode.Text = trackingMode;
                    if (units.Trim().Length == 0)
                        this.cmbUnits.Text ="Cm".Trim();
                    else
                        this.cmbUnits.Text = units;
                    // Mirror image is always cleared for CPCL. The cutter box is re-enabled
                    // because ShowKioskSettings disables and forces it, and its check state
                    // follows the section's "Yes" value, ignoring case and spaces.
                    this.chkMirrorImage.Checked = false;
                    this.chkIsCutterEquipped.Enabled = true;
                    this.chkIsCutterEquipped.Checked = isCutterEquipped.ToUpper().Trim() == "Yes".ToUpper().Trim();
                    this.cmbOperationMode.Text = OperationMode;

                    // Enable the Notify option for a cutter equipped printer in tear off mode
                    if (this.chkIsCutterEquipped.Checked == true && printerLanguage.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim() && this.cmbOperationMode.Text.ToUpper().Trim() == "Tear Off".ToUpper().Trim() && this.cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim())
                    {
                        // The language test always holds inside this branch. Notify therefore
                        // becomes usable only when the cutter is checked, the operation mode text
                        // is "Tear Off" and the tracking mode is anything but "Continuous", all
                        // compared without regard to case or surrounding spaces.
                        this.chkNotify.Visible = true;
                        this.chkNotify.Enabled = true;
                    }
                    else
                    {
                        // The box stays visible but is cleared and disabled, and notifyTearOff is
                        // forced to "No" so the field agrees with the unchecked box.
                        this.chkNotify.Visible = true;
                        this.chkNotify.Checked = false;
                        this.chkNotify.Enabled = false;
                        notifyTearOff = "No";
                    }

                    this.cmbOperationMode.Text = OperationMode;
                    txtDNSName.Text = string.Empty;
                    // This replaces the section value read earlier. The ZPL branch does the same,
                    // so after either branch runs enableAuditLog is "Off".
                    enableAuditLog = "Off";
                   
                }


                else if (printerLanguage.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim())
                {
                    // This branch differs from CPCL in several ways: orientation and mirror image
                    // are read, media type comes from the model rather than the section, the
                    // operation mode read is unguarded, the model's speed is used with no derived
                    // default, and notify settings are not read.
                    string sectionName = "zpl";
                    stopBit = objRALREVEXConfig.ReadProperty(sectionName, constStopBits);
                    dataBits = objRALREVEXConfig.ReadProperty(sectionName, constDataBits);
                    parity = objRALREVEXConfig.ReadProperty(sectionName, constParity);
                    flowControl = objRALREVEXConfig.ReadProperty(sectionName, constFlowControl);
                    bitsPerSec = objRALREVEXConfig.ReadProperty(sectionName, constBaudRate);
                    portName = objRALREVEXConfig.ReadProperty(sectionName, constPortName);
                    portNumber = objRALREVEXConfig.ReadProperty(sectionName, constPortNumber);
                    parOutBufSize = objRALREVEXConfig.ReadProperty(sectionName, constParOutBufSize);
                    enableAuditLog = objRALREVEXConfig.ReadProperty(sectionName, constEnableAuditLog);

                    units = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constUnits);
                    this.cmbUnits.Text = units;
                    labelLength = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constLabelLength);
                    pageWidth = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPageWidth);

                    darkness = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constDarkness);
                    printspeedMax = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMax);
                    printspeedMin = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMin);
                    pollingInterval = "60";
                    printspeed = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeed);


                    orientation = objRALREVEXConfig.ReadProperty(sectionName, constOrientation);
                    mirrorImage = objRALREVEXConfig.ReadProperty(sectionName, constMirrorImage);
                    isCutterEquipped = objRALREVEXConfig.ReadProperty(sectionName, constIsCutterEquipped);
                    lHomeLeft = objRALREVEXConfig.ReadProperty(sectionName, constLabelHomeLeft);
                    lHomeTop = objRALREVEXConfig.ReadProperty(sectionName, constLabelHomeTop);
                    mediaType = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constMediaType);
                    trackingMode = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constTrackingMode);
                    OperationMode = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constOperationMode);
                    dpiValue = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constDPI);
                    RecLinesToPaperCut = objRALREVEXConfig.ReadProperty(sectionName, constRecLinesToPaperCut);
                    defaultFontSizeValue = objRALREVEXConfig.ReadProperty(sectionName, constDefaulFontSize);
                    defaultFontValue = objRALREVEXConfig.ReadProperty(sectionName, constDefaulFont);

                    cmbStopBits.Text = stopBit;
                    cmbDataBits.Text = dataBits;
                    if (parity == "0")
                        cmbParity.SelectedIndex = 0;
                    if (flowControl == "0")
                        cmbFlowCtrl.SelectedIndex = 0;
                    cmbBitsPerSec.Text = bitsPerSec;

                    cmbPortName.Text = portName;
                    this.txtPortNumber.Text = portNumber;
                    this.txtParOutBufSize.Text = parOutBufSize;


                    cmbPrintSpeed.Items.Clear();
                    // Unlike the CPCL list, these items carry the " inches/sec" suffix, and
                    // PrintspeedZPLValues appends the same suffix so the selected text matches an
                    // item. For example, min 2 and max 4 give "2 inches/sec", "3 inches/sec" and
                    // "4 inches/sec".
                    int printSpeedMinStart = System.Convert.ToInt32(printspeedMin);
                    int printSpeedMaxStart = System.Convert.ToInt32(printspeedMax);

                    for (int index = printSpeedMinStart; index <= printSpeedMaxStart; index++)
                    {
                        cmbPrintSpeed.Items.Add(index.ToString() + " inches/sec");
                    }

                    PrintspeedZPLValues(printspeed);
                    this.txtLabelLength.Text = labelLength;
                    this.txtPageWidth.Text = pageWidth;

                    this.txtDarkness.Text = darkness;
                    this.txtPollingInterval.Text = pollingInterval;
                    this.txtLabelHomeLeft.Text = lHomeLeft;
                    this.txtLabelHomeTop.Text = lHomeTop;


                    // For ZPL, both "Inches" and empty units are shown as "Cm"; any other unit is
                    // kept as read.
                    if (units.ToUpper().Trim() == "Inches".ToUpper().Trim() || units.Trim().Length == 0)
                        this.cmbUnits.Text ="Cm".Trim();
                    else
                        this.cmbUnits.Text = units;

                    this.cmbMediaType.Text = mediaType;
                    this.cmbMode.Text = trackingMode;
                    // For continuous tracking the label length and top home offset are shown as
                    // "0". Only the text boxes change; the labelLength and lHomeTop fields keep
                    // the values read above.
                    if (trackingMode.ToUpper().Trim() == "Continuous".ToUpper().Trim())
                    {
                        txtLabelLength.Text = "0";
                        txtLabelHomeTop.Text = "0";
                    }


                    this.cmbOperationMode.Text = OperationMode;
                    this.txtDNSName.Text = string.Empty;
                    // Notify is hidden for ZPL, and its checked state and notifyTearOff are left
                    // as they were.
                    this.chkNotify.Visible = false;
                    enableAuditLog = "Off";


                }

                // Runs after every control above is set, whether or not a language branch ran.
                // When the kiosk tab is present, it rebuilds the tracking and media lists and
                // selects their first items, replacing the mode and media type shown above.
                LoadKioskProperties();

            }
            catch (System.Exception ex)
            {
                // Failures, including FormatException from the speed bounds, reach the caller of
                // LoadValues.
                throw ex;
            }
        }


        /// <summary>
        /// Sets flagKiosk from the model's operation mode. When tabctrlMain holds exactly four
        /// pages, it removes the fourth and restores the tracking and media choices that
        /// ShowKioskSettings narrows.
        /// </summary>
        private void LoadKioskProperties()
        {
            try
            {

                flagKiosk = false;

                // The comparison is case-insensitive but not trimmed, so "kiosk" sets the flag
                // while " KIOSK " does not.
                if (objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constOperationMode).ToUpper() == "KIOSK")
                {
                    flagKiosk = true;
                }


                // ShowKioskSettings appends its tab with TabPages.Add, so index 3 is that tab when
                // it was added as the fourth page. cmbOperationMode's list and
                // chkIsCutterEquipped's enabled state, which ShowKioskSettings also changes, are
                // not restored here.
                if (tabctrlMain.TabPages.Count == 4)
                {
                    tabctrlMain.TabPages.RemoveAt(3);

                    cmbMode.Items.Clear();
                    cmbMode.Items.AddRange(new object[] {
                                                             "Continuous",
                                                             "Non Continuous",
															 "Non Continuous Mark Sensing"
														});
                    // Selecting the first item replaces any tracking text set earlier with
                    // "Continuous"; the media list below likewise ends on "Direct Thermal".
                    cmbMode.SelectedIndex = 0;

                    cmbMediaType.Items.Clear();
                    cmbMediaType.Items.AddRange(new object[] {
                                                               
                                                               "Direct Thermal",
                                                               "Thermal Transfer"
														});

                    cmbMediaType.SelectedIndex = 0;

                }
            }
            catch (System.Exception exp)
            {
                throw exp;
            }

        }

        /// <summary>
        /// Fills the kiosk controls from the logical device's stored settings. It reads from
        /// objRALREVEXConfig, not from the model defaults.
        /// </summary>
        private void ReadKioskProperties(string logicalDeviceName)
        {
            try
            {
                // Read Values
                string cutAmount = objRALREVEXConfig.ReadProperty(logicalDeviceName, constCutAmount);
                string cutMargin = objRALREVEXConfig.ReadProperty(logicalDeviceName, constCutMargin);
                string presentLoop = objRALREVEXConfig.ReadProperty(logicalDeviceName, constPresentLoop);
                string presentLength = objRALREVEXConfig.ReadProperty(logicalDeviceName, constPresentLength);
                // Wall compensation is stored under the literal key "presentlengthadd" rather than
                // a named constant; ResetKioskProperties reads the model default under the same
                // key.
                string wallCompensation = objRALREVEXConfig.ReadProperty(logicalDeviceName, "presentlengthadd");
                // The retract timeout is read here but shown only when the clear setting is "0".
                string retractTimeout = objRALREVEXConfig.ReadProperty(logicalDeviceName, constRetractTimeout);
                string presentMethod = objRALREVEXConfig.ReadProperty(logicalDeviceName, constPresentMethod);
                string presentClear = objRALREVEXConfig.ReadProperty(logicalDeviceName, constPresentClear);

                // Set the Values
                this.txtUncutAmount.Text = cutAmount;
                this.txtCutMargin.Text = cutMargin;
                this.txtPresenterLoopLength.Text = presentLoop;
                this.txtPresentLength.Text = presentLength;
                this.txtWallCompensation.Text = wallCompensation;

                // Present method
                switch (presentMethod)
                {
                    // Codes "0", "1" and "2" choose eject, retract or do nothing; any other value,
                    // empty included, leaves whichever radio button was already checked.
                    case "0":
                        this.radEjectNewPage.Checked = true;
                        break;
                    case "1":
                        this.radRetractNewPage.Checked = true;
                        break;
                    case "2":
                        this.radDoNothing.Checked = true;
                        break;
                }

                switch (presentClear)
                {
                    // Code "0" selects the timeout and lets the user edit it with the stored
                    // value. Code "1" selects clearing the presenter and pins the timeout to a
                    // read-only "0". Any other code changes neither the radios nor the text box.
                    case "0":
                        this.radRetractTimeout.Checked = true;
                        this.txtRetractTimeout.Text = retractTimeout;
                        this.txtRetractTimeout.ReadOnly = false;
                        break;
                    case "1":
                        this.radClearPresenter.Checked = true;
                        this.txtRetractTimeout.Text = "0";
                        this.txtRetractTimeout.ReadOnly = true;
                        break;
                }

            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Restores the kiosk controls from the model defaults in objReadPrinterNames for
        /// cmbDeviceName, whereas ReadKioskProperties uses the logical device's stored values.
        /// Unlike that method, it always leaves one present-method radio checked and always selects
        /// the retract timeout.
        /// </summary>
        private void ResetKioskProperties()
        {

            try
            {

                // The label's left home offset is reset here too, though ReadKioskProperties does
                // not fill that control.
                this.txtLabelHomeLeft.Text = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constLabelHomeLeft);
                this.txtUncutAmount.Text = objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constCutAmount);
                this.txtCutMargin.Text = objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constCutMargin);
                this.txtPresenterLoopLength.Text = objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constPresentLoop);
                this.txtPresentLength.Text = objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constPresentLength);
                this.txtWallCompensation.Text = objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, "presentlengthadd");
                string presentmethod = objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constPresentMethod);

                // The if/else chain that follows always checks one button: "0" gives eject, "1"
                // gives retract, and anything else, empty included, gives do nothing.
                this.radEjectNewPage.Checked = true;

                //Present method
                if (objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constPresentMethod) == "0")
                    this.radEjectNewPage.Checked = true;

                else if (objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constPresentMethod) == "1")
                    this.radRetractNewPage.Checked = true;

                else
                    this.radDoNothing.Checked = true;

                // The clear mode is always reset to retract-with-timeout whatever clear setting is
                // stored, and the timeout box is made editable before it receives the model's
                // default.
                this.radClearPresenter.Checked = false;
                this.radRetractTimeout.Checked = true;
                this.txtRetractTimeout.ReadOnly = false;
                this.txtRetractTimeout.Text = objReadPrinterNames.ReadProperty(this.cmbDeviceName.Text, constRetractTimeout);
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Builds a new kiosk tab around grpKiosk, with a status label and Previous/Next buttons,
        /// and appends it to tabctrlMain. It then narrows the tracking, media and operation-mode
        /// lists to kiosk values. Each call creates and appends another page, while
        /// LoadKioskProperties removes one only when exactly four pages exist.
        /// </summary>
        private void ShowKioskSettings()
        {
            try
            {
                    TabPage kioskTab = new TabPage();
                    // Adding grpKiosk to the new page's Controls moves it from any previous
                    // parent, since a WinForms control has one parent at a time.
                    kioskTab.Controls.Add(this.grpKiosk);

                    kioskTab.Text = "Kiosk Printer Settings";

                    this.grpKiosk.Visible = true;
                    this.grpKiosk.Location = new System.Drawing.Point(8, 8);


                    Label lblKMessage = new Label();
                    Button btnKPrevious = new Button();
                    Button btnKNext = new Button();

                    kioskTab.Controls.Add(lblKMessage);

                    lblKMessage.Location = new Point(16, 304);
                    lblKMessage.ForeColor = Color.Blue;
                    lblKMessage.Size = new Size(300, 23);

                    btnKPrevious.Location = new Point(328, 296);
                    btnKNext.Location = new Point(392, 296);
                    btnKNext.Size = new Size(56, 24);
                    btnKPrevious.Size = new Size(56, 24);

                    btnKNext.Text = "Next";
                    btnKPrevious.Text = "Previous";

                    lblKMessage.BringToFront();
                btnKPrevious.BringToFront();
                btnKNext.BringToFront();
                // Next is created disabled, and Previous shares the form's btnPrevious_Click
                // handler.
                btnKNext.Enabled = false;
                   

                btnKPrevious.Click += new System.EventHandler(this.btnPrevious_Click);

                    kioskTab.Controls.Add(btnKPrevious);
                    kioskTab.Controls.Add(btnKNext);

                    // tvListDevice must have a selected node; with none, SelectedNode is null and
                    // reading its Text throws. On a match with one of the three names (case and
                    // spaces ignored) btnApply is disabled. Otherwise the label names the logical
                    // device from txtLogicalName and btnApply keeps its state.
                    if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim() == "Zebra OPOS Printer".ToUpper().Trim())
                    {
                        lblKMessage.Text = "Current node is Zebra OPOS Printer";
                        btnApply.Enabled = false;
                    }
                    else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim())
                    {
                        lblKMessage.Text = "Current node is ZPL";
                        btnApply.Enabled = false;
                    }
                    else if (this.tvListDevice.SelectedNode.Text.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim())
                    {
                        lblKMessage.Text = "Current node is CPCL";
                        btnApply.Enabled = false;

                    }

                    else
                    {
                        lblKMessage.Text = "Current node is " + txtLogicalName.Text;
                    }

                    // The tab is appended only after its controls are built, so it lands after the
                    // existing pages.
                    tabctrlMain.TabPages.Add(kioskTab);



             
                //Load Supported Tracking

                cmbMode.Items.Clear();
                  // The kiosk tracking list offers "Variable Continuous" where LoadKioskProperties
                  // offers "Continuous", and selecting the first item makes it the shown mode.
                  cmbMode.Items.AddRange(new object[] {
															 "Variable Continuous",
															 "Non Continuous",
															 "Non Continuous Mark Sensing"
														 });
                  cmbMode.SelectedIndex = 0;

                


                    cmbMediaType.Items.Clear();

                    // Media is limited to "Direct Thermal", and the cutter box is forced checked
                    // and disabled until LoadValues re-enables it for a CPCL model.
                    cmbMediaType.Items.AddRange(new object[] {
																		"Direct Thermal"
																	});

                    cmbMediaType.SelectedIndex = 0;
                    chkIsCutterEquipped.Enabled = false;
                    chkIsCutterEquipped.Checked = true;
                    cmbOperationMode.Items.Clear();
                    // operationKiosk becomes the only operation mode and is selected, so the combo
                    // box cannot show any other mode.
                    cmbOperationMode.Items.AddRange(new object[] {
																	operationKiosk
																});
                    cmbOperationMode.SelectedIndex = 0;

            }
            catch (System.Exception exp)
            {
                throw exp;
            }

        }




        /// <summary>
        /// Shows the name for a parity code from "0" to "4" (None, Odd, Even, Mark, Space). The
        /// code is compared untrimmed, and any other value leaves cmbParity's text unchanged.
        /// </summary>
        private void ParityValues(string parity)
        {
            try
            {

                switch (parity)
                {
                    case "0":
                        this.cmbParity.Text = "None";
                        break;
                    case "1":
                        this.cmbParity.Text = "Odd";
                        break;
                    case "2":
                        this.cmbParity.Text = "Even";
                        break;
                    case "3":
                        this.cmbParity.Text = "Mark";
                        break;
                    case "4":
                        this.cmbParity.Text = "Space";
                        break;
                }
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Maps a trimmed flow-control code to its display name, and shows an unknown code as
        /// passed in, untrimmed. For example, " 1" shows "Xon / Xoff", while "5" shows "5".
        /// </summary>
        private void FlowControlValues(string flowControl)
        {
            try
            {

                switch (flowControl.Trim())
                {
                    case "0":
                        flowControl = "None";
                        break;
                    case "1":
                        flowControl = "Xon / Xoff";
                        break;
                    case "2":
                        flowControl = "Hardware";
                        break;
                }
                this.cmbFlowCtrl.Text = flowControl;
            }
            catch (System.Exception exp)
            {
                throw exp;
            }


        }

        /// <summary>
        /// CPCL speed items are plain integers, so the raw speed text is shown without a suffix.
        /// </summary>
        private void PrintspeedCPCLValues(string printspeed)
        {
            try
            {
                this.cmbPrintSpeed.Text = printspeed;
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Appends " inches/sec" so that, for example, "3" becomes "3 inches/sec" and matches the
        /// ZPL list items.
        /// </summary>
        private void PrintspeedZPLValues(string printspeed)
        {
            try
            {
                this.cmbPrintSpeed.Text = printspeed + " inches/sec";
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }


        /// <summary>
        /// Shows one stored logical device: the first name the configuration returns, or addedName
        /// or modifiedName when the matching flag is 1. It shows the port group for the stored port
        /// type and converts stored lengths by the unit index already selected. It then fills the
        /// speed, cutter, audit, media and mode controls from stored values and the model's speed
        /// bounds.
        /// </summary>
        private void UpdateAllView()
        {
            try
            {
                // The array is sized from the device count and filled by GetDeviceNames; with no
                // devices the method returns and leaves every control as it was.
                string[] deviceNameArray = new string[objRALREVEXConfig.GetNumberofDevices()];
                objRALREVEXConfig.GetDeviceNames(deviceNameArray);


                if (deviceNameArray.Length == 0)
                    return;

                // The first device is the default choice, and the checks below override it.
                // Because the modified check runs last, it wins when both flags are 1, and each
                // flag is reset to 0 so its override applies once.
                int deviceIndex = 0;
                txtLogicalName.Text = deviceNameArray[deviceIndex];

                //Assign the added logical name
                if (additionOccurred == 1)
                {
                    additionOccurred = 0;
                    txtLogicalName.Text = addedName;
                }
                //Assign the modified logical
                if (modifyOccurred == 1)
                {
                    modifyOccurred = 0;
                    txtLogicalName.Text = modifiedName;
                }


                // All reads below use the name in txtLogicalName, so the override above decides
                // which device is shown.
                string curLogicalName = this.txtLogicalName.Text;

                portType = objRALREVEXConfig.ReadProperty(curLogicalName, constPortType);
                units = objRALREVEXConfig.ReadProperty(curLogicalName, constUnits);
                labelLength = objRALREVEXConfig.ReadProperty(curLogicalName, constLabelLength);
                pageWidth = objRALREVEXConfig.ReadProperty(curLogicalName, constPageWidth);
                lHomeLeft = objRALREVEXConfig.ReadProperty(curLogicalName, constLabelHomeLeft);
                lHomeTop = objRALREVEXConfig.ReadProperty(curLogicalName, constLabelHomeTop);
                darkness = objRALREVEXConfig.ReadProperty(curLogicalName, constDarkness);
                printspeed = objRALREVEXConfig.ReadProperty(curLogicalName, constPrintSpeed);
                pollingInterval = objRALREVEXConfig.ReadProperty(curLogicalName, constPollingInterval);
                enableAuditLog = objRALREVEXConfig.ReadProperty(curLogicalName, constEnableAuditLog);

                this.txtLabelLength.Text = labelLength;
                this.txtPageWidth.Text = pageWidth;
                this.txtLabelHomeLeft.Text = lHomeLeft;
                this.txtLabelHomeTop.Text = lHomeTop;

                // Serial and Bluetooth share grpSerial and differ only in its caption. Each
                // port-type block re-reads portType from the same key, so the later tests see the
                // same value. The model name placed in cmbDeviceName is what the speed bounds are
                // later read for; if no test matches, cmbDeviceName keeps its earlier text.
                if (portType.ToUpper().Trim() == constSerialPort.ToUpper().Trim())
                {
                    this.grpSerial.Visible = true;
                    this.grpIP.Visible = false;
                    this.grpParallel.Visible = false;
                    this.grpSerial.Text = "Serial Configuration";
                    portName = objRALREVEXConfig.ReadProperty(curLogicalName, constPortName);
                    portType = objRALREVEXConfig.ReadProperty(curLogicalName, constPortType);
                    stopBit = objRALREVEXConfig.ReadProperty(curLogicalName, constStopBits);
                    dataBits = objRALREVEXConfig.ReadProperty(curLogicalName, constDataBits);
                    parity = objRALREVEXConfig.ReadProperty(curLogicalName, constParity);
                    flowControl = objRALREVEXConfig.ReadProperty(curLogicalName, constFlowControl);
                    bitsPerSec = objRALREVEXConfig.ReadProperty(curLogicalName, constBaudRate);
                    modelName = objRALREVEXConfig.ReadProperty(curLogicalName, constModelName);

                    this.cmbPortName.Text = portName;
                    this.cmbBitsPerSec.Text = bitsPerSec;
                    this.cmbDataBits.Text = dataBits;
                    this.cmbStopBits.Text = stopBit;
                    ParityValues(parity);
                    FlowControlValues(flowControl);
                    this.cmbPortType.Text = portType;
                    this.cmbDeviceName.Text = modelName;
                }
                if (portType.ToUpper().Trim() == constBluetooth.ToUpper().Trim())
                {
                    this.grpSerial.Visible = true;
                    this.grpIP.Visible = false;
                    this.grpParallel.Visible = false;
                    this.grpSerial.Text = "Bluetooth Configuration";
                    portName = objRALREVEXConfig.ReadProperty(curLogicalName, constPortName);
                    portType = objRALREVEXConfig.ReadProperty(curLogicalName, constPortType);
                    stopBit = objRALREVEXConfig.ReadProperty(curLogicalName, constStopBits);
                    dataBits = objRALREVEXConfig.ReadProperty(curLogicalName, constDataBits);
                    parity = objRALREVEXConfig.ReadProperty(curLogicalName, constParity);
                    flowControl = objRALREVEXConfig.ReadProperty(curLogicalName, constFlowControl);
                    bitsPerSec = objRALREVEXConfig.ReadProperty(curLogicalName, constBaudRate);
                    modelName = objRALREVEXConfig.ReadProperty(curLogicalName, constModelName);

                    this.cmbPortName.Text = portName;
                    this.cmbBitsPerSec.Text = bitsPerSec;
                    this.cmbDataBits.Text = dataBits;
                    this.cmbStopBits.Text = stopBit;
                    ParityValues(parity);
                    FlowControlValues(flowControl);
                    this.cmbPortType.Text = portType;
                    this.cmbDeviceName.Text = modelName;
                }
                if (portType.ToUpper().Trim() == constIPPort.ToUpper().Trim())
                {
                    this.grpIP.Visible = true;
                    this.grpSerial.Visible = false;
                    this.grpParallel.Visible = false;

                    portType = objRALREVEXConfig.ReadProperty(curLogicalName, constPortType);
                    modelName = objRALREVEXConfig.ReadProperty(curLogicalName, constModelName);
                    portName = objRALREVEXConfig.ReadProperty(curLogicalName, constPortName);
                    portNumber = objRALREVEXConfig.ReadProperty(curLogicalName, constPortNumber);
                    this.cmbPortType.Text = portType;
                    this.cmbIPAddress.Text = portName;
                    // Both address controls get the stored port name: cmbIPAddress as is, and
                    // mkdIPAddress as the result of MakeIPAddress for it.
                    this.mkdIPAddress.Text = MakeIPAddress(portName);
                    this.txtPortNumber.Text = portNumber;
                    this.cmbDeviceName.Text = modelName;
                }
                //Parallel port
                if (portType.ToUpper().Trim() == constParallel.ToUpper().Trim())
                {

                    this.grpParallel.Visible = true;
                    this.grpIP.Visible = false;
                    this.grpSerial.Visible = false;

                    portType = objRALREVEXConfig.ReadProperty(curLogicalName, constPortType);
                    modelName = objRALREVEXConfig.ReadProperty(curLogicalName, constModelName);
                    // portName and parPortName come from the same stored key, and parPortName
                    // drives cmbParallelPortName.
                    portName = objRALREVEXConfig.ReadProperty(curLogicalName, constPortName);
                    parOutBufSize = objRALREVEXConfig.ReadProperty(curLogicalName, constParOutBufSize);

                    parPortName = objRALREVEXConfig.ReadProperty(curLogicalName, constPortName);
                    this.cmbPortType.Text = portType;

                    this.cmbDeviceName.Text = modelName;

                    this.cmbParallelPortName.Text = parPortName;
                    this.txtParOutBufSize.Text = parOutBufSize;
                }

                // The whole remaining display, including speed, cutter, audit log, darkness,
                // polling, media and modes, is updated only when cmbUnits has non-empty text.
                if (this.cmbUnits.Text.ToString().Trim() != string.Empty)
                {
                    // The divisor comes from the unit index selected before this call, since the
                    // switch on the stored units runs afterwards. Index 0 divides by 80, 1 keeps
                    // the value, 2 divides by 200 and 3 divides by 8, so a stored length of 400
                    // shows 5 at index 0 and 2 at index 2. Index 1 still round-trips through
                    // decimal, so "0400" shows as "400"; Convert.ToDecimal throws on empty or
                    // non-numeric text.
                    switch (this.cmbUnits.SelectedIndex)
                    {
                        case 0:
                            this.txtLabelLength.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelLength.Text.ToString()) / 80);
                            this.txtPageWidth.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtPageWidth.Text.ToString()) / 80);

                            this.txtLabelHomeLeft.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeLeft.Text.ToString()) / 80);
                            this.txtLabelHomeTop.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeTop.Text.ToString()) / 80);
                            break;
                        case 1:

                            this.txtLabelLength.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelLength.Text.ToString()));
                            this.txtPageWidth.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtPageWidth.Text.ToString()));

                            this.txtLabelHomeLeft.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeLeft.Text.ToString()));
                            this.txtLabelHomeTop.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeTop.Text.ToString()));
                            break;
                        case 2:

                            this.txtLabelLength.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelLength.Text.ToString()) / 200);
                            this.txtPageWidth.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtPageWidth.Text.ToString()) / 200);

                            this.txtLabelHomeLeft.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeLeft.Text.ToString()) / 200);
                            this.txtLabelHomeTop.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeTop.Text.ToString()) / 200);
                            break;

                        case 3:
                            this.txtLabelLength.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelLength.Text.ToString()) / 8);
                            this.txtPageWidth.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtPageWidth.Text.ToString()) / 8);

                            this.txtLabelHomeLeft.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeLeft.Text.ToString()) / 8);
                            this.txtLabelHomeTop.Text = System.Convert.ToString(System.Convert.ToDecimal(this.txtLabelHomeTop.Text.ToString()) / 8);
                            break;

                    }

                    // Stored units select the index by exact, case-sensitive match; any other
                    // value, empty included, leaves the current index.
                    switch (units)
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

                    // A service object named ZPLSO (case and spaces ignored) takes the path with
                    // orientation, mirror image and suffixed speed items. Any other name takes the
                    // path that reads notifyTearOff and lists plain speeds.
                    serviceObjectName = objRALREVEXConfig.ReadServiceObjectName(curLogicalName);
                    if (serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim())
                    {
                        orientation = objRALREVEXConfig.ReadProperty(curLogicalName, constOrientation);
                        mirrorImage = objRALREVEXConfig.ReadProperty(curLogicalName, constMirrorImage);

                        isCutterEquipped = objRALREVEXConfig.ReadProperty(curLogicalName, constIsCutterEquipped);
                        enableAuditLog = objRALREVEXConfig.ReadProperty(curLogicalName, constEnableAuditLog);

                        lHomeLeft = objRALREVEXConfig.ReadProperty(curLogicalName, constLabelHomeLeft);
                        lHomeTop = objRALREVEXConfig.ReadProperty(curLogicalName, constLabelHomeTop);
                        OperationMode = objRALREVEXConfig.ReadProperty(curLogicalName, constOperationMode);
                        printspeed = objRALREVEXConfig.ReadProperty(curLogicalName, constPrintSpeed);

                        // Speed bounds come from the model defaults for cmbDeviceName, not from
                        // the stored device, so the list spans the model's range while the
                        // selection is the stored speed.
                        printspeedMax = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMax);
                        printspeedMin = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMin);
                        cmbPrintSpeed.Items.Clear();


                        int printSpeedMinStart = System.Convert.ToInt32(printspeedMin);
                        int printSpeedMaxStart = System.Convert.ToInt32(printspeedMax);

                        for (int index = printSpeedMinStart; index <= printSpeedMaxStart; index++)
                        {
                            cmbPrintSpeed.Items.Add(index.ToString() + " inches/sec");
                        }

                        PrintspeedZPLValues(printspeed);

                        // Mirror image and audit log are checked only for "On", and the cutter
                        // only for "Yes", ignoring case and spaces; any other value clears the
                        // box.
                        if (mirrorImage.ToUpper().Trim() == "On".ToUpper().Trim())
                            this.chkMirrorImage.Checked = true;
                        else
                            this.chkMirrorImage.Checked = false;

                        if (enableAuditLog.ToUpper().Trim() == "On".ToUpper().Trim())
                            this.chkEnableAuditLog.Checked = true;
                        else
                            this.chkEnableAuditLog.Checked = false;

                        if (isCutterEquipped.ToUpper().Trim() == "Yes".ToUpper().Trim())
                            this.chkIsCutterEquipped.Checked = true;
                        else
                            this.chkIsCutterEquipped.Checked = false;

                        this.cmbOperationMode.Text = OperationMode.Trim();

                    }
                    else
                    {
                        OperationMode = objRALREVEXConfig.ReadProperty(curLogicalName, constOperationMode);
                        isCutterEquipped = objRALREVEXConfig.ReadProperty(curLogicalName, constIsCutterEquipped);
                        enableAuditLog = objRALREVEXConfig.ReadProperty(curLogicalName, constEnableAuditLog);
                        notifyTearOff = objRALREVEXConfig.ReadProperty(curLogicalName, constNotifyEnabled);
                        printspeed = objRALREVEXConfig.ReadProperty(curLogicalName, constPrintSpeed);
                        printspeedMax = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMax);
                        printspeedMin = objReadPrinterNames.ReadProperty(cmbDeviceName.Text, constPrintSpeedMin);
                        cmbPrintSpeed.Items.Clear();


                        int printSpeedMinStart = System.Convert.ToInt32(printspeedMin);
                        int printSpeedMaxStart = System.Convert.ToInt32(printspeedMax);

                        for (int index = printSpeedMinStart; index <= printSpeedMaxStart; index++)
                        {
                            cmbPrintSpeed.Items.Add(index);

                        }

                        PrintspeedCPCLValues(printspeed);

                        if (enableAuditLog.ToUpper().Trim() == "On".ToUpper().Trim())
                            this.chkEnableAuditLog.Checked = true;
                        else
                            this.chkEnableAuditLog.Checked = false;
                    }


                    // The cutter test runs for both paths. Notify is set only for cutter-equipped
                    // devices, and on the ZPLSO path notifyTearOff is not read in this method, so
                    // the box follows whatever value the field already held. Without a cutter,
                    // chkNotify is left untouched.
                    if (isCutterEquipped.ToUpper().Trim() == "Yes".ToUpper().Trim())
                    {
                        this.chkIsCutterEquipped.Checked = true;

                        if (notifyTearOff.ToUpper().Trim() == "Yes".ToUpper().Trim())
                            this.chkNotify.Checked = true;
                        else
                            this.chkNotify.Checked = false;
                    }
                    else
                        this.chkIsCutterEquipped.Checked = false;

                    // Media, tracking, darkness, polling and operation mode are shown trimmed;
                    // darkness and polling were read near the start of the method.
                    mediaType = objRALREVEXConfig.ReadProperty(curLogicalName, constMediaType);
                    trackingMode = objRALREVEXConfig.ReadProperty(curLogicalName, constTrackingMode);

                    this.txtDarkness.Text = darkness.Trim();
                    this.txtPollingInterval.Text = pollingInterval.Trim();
                    this.cmbMediaType.Text = mediaType.Trim();
                    this.cmbMode.Text = trackingMode.Trim();
                    this.cmbOperationMode.Text = OperationMode.Trim();

                }

            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }
        #endregion
    }
}
