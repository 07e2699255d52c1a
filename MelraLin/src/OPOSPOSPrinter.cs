using System;
using Microsoft.PointOfService;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MelraLin
{
    /// <summary>
    /// COM-visible wrapper that forwards each call to a PosPrinter from the .NET point-of-service
    /// library and reports results as integer codes. ClassInterfaceType.None exposes no generated
    /// class interface, so COM clients reach it only through interfaces it implements or late
    /// binding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("MelraLin.OPOSPOSPrinter")]
    [Guid("202BED14-5FE1-4fb1-B312-8C6F79B4B487")]

    public class OPOSPOSPrinter 
    {
        #region Property ID's from OPOSPOSPrinter

        //Properties that return a number
        public const Int32 PIDX_NUMBER = 0;

        //Properties that return a string
        public const Int32 PIDX_STRING = 1000000;

        //Properties that return a void pointer
        public const Int32 PIDX_PTR = 8000;

        //Properties from OPOS.h
        public const Int32 PIDX_CheckHealthText = PIDX_STRING + 1;
        /// <summary>
        /// String indices are PIDX_STRING plus an offset, so CheckHealthText is 1000001 and
        /// ServiceObjectDescription is 1000004.
        /// </summary>
        public const Int32 PIDX_DeviceDescription = PIDX_STRING + 2;
        public const Int32 PIDX_DeviceName = PIDX_STRING + 3;
        public const Int32 PIDX_ServiceObjectDescription = PIDX_STRING + 4;

        //Common Properties
        public const Int32 PIDX_Claimed = PIDX_NUMBER + 1;
        public const Int32 PIDX_DataEventEnabled = PIDX_NUMBER + 2;
        public const Int32 PIDX_DeviceEnabled = PIDX_NUMBER + 3;
        public const Int32 PIDX_FreezeEvents = PIDX_NUMBER + 4;
        public const Int32 PIDX_OutputID = PIDX_NUMBER + 5;
        public const Int32 PIDX_ResultCode = PIDX_NUMBER + 6;
        public const Int32 PIDX_ResultCodeExtended = PIDX_NUMBER + 7;
        public const Int32 PIDX_ServiceObjectVersion = PIDX_NUMBER + 8;
        public const Int32 PIDX_State = PIDX_NUMBER + 9;
        public const Int32 PIDX_BinaryConversion = PIDX_NUMBER + 11;

        //POSPrinter Specific Properties
        public const Int32 PIDXPtr_AsyncMode = PIDX_PTR + 1;
        public const Int32 PIDXPtr_CharacterSet = PIDX_PTR + 2;
        public const Int32 PIDXPtr_CoverOpen = PIDX_PTR + 3;
        public const Int32 PIDXPtr_ErrorStation = PIDX_PTR + 4;
        public const Int32 PIDXPtr_FlagWhenIdle = PIDX_PTR + 5;
        public const Int32 PIDXPtr_JrnEmpty = PIDX_PTR + 6;
        public const Int32 PIDXPtr_JrnLetterQuality = PIDX_PTR + 7;
        public const Int32 PIDXPtr_JrnLineChars = PIDX_PTR + 8;
        public const Int32 PIDXPtr_JrnLineHeight = PIDX_PTR + 9;
        public const Int32 PIDXPtr_JrnLineSpacing = PIDX_PTR + 10;
        public const Int32 PIDXPtr_JrnLineWidth = PIDX_PTR + 11;
        public const Int32 PIDXPtr_JrnNearEnd = PIDX_PTR + 12;
        public const Int32 PIDXPtr_MapMode = PIDX_PTR + 13;
        public const Int32 PIDXPtr_RecEmpty = PIDX_PTR + 14;
        public const Int32 PIDXPtr_RecLetterQuality = PIDX_PTR + 15;
        public const Int32 PIDXPtr_RecLineChars = PIDX_PTR + 16;
        public const Int32 PIDXPtr_RecLineHeight = PIDX_PTR + 17;
        public const Int32 PIDXPtr_RecLineSpacing = PIDX_PTR + 18;
        public const Int32 PIDXPtr_RecLinesToPaperCut = PIDX_PTR + 19;
        public const Int32 PIDXPtr_RecLineWidth = PIDX_PTR + 20;
        public const Int32 PIDXPtr_RecNearEnd = PIDX_PTR + 21;
        public const Int32 PIDXPtr_RecSidewaysMaxChars = PIDX_PTR + 22;
        public const Int32 PIDXPtr_RecSidewaysMaxLines = PIDX_PTR + 23;
        public const Int32 PIDXPtr_SlpEmpty = PIDX_PTR + 24;
        public const Int32 PIDXPtr_SlpLetterQuality = PIDX_PTR + 25;
        public const Int32 PIDXPtr_SlpLineChars = PIDX_PTR + 26;
        public const Int32 PIDXPtr_SlpLineHeight = PIDX_PTR + 27;
        public const Int32 PIDXPtr_SlpLinesNearEndToEnd = PIDX_PTR + 28;
        public const Int32 PIDXPtr_SlpLineSpacing = PIDX_PTR + 29;
        public const Int32 PIDXPtr_SlpLineWidth = PIDX_PTR + 30;
        public const Int32 PIDXPtr_SlpMaxLines = PIDX_PTR + 31;
        public const Int32 PIDXPtr_SlpNearEnd = PIDX_PTR + 32;
        public const Int32 PIDXPtr_SlpSidewaysMaxChars = PIDX_PTR + 33;
        public const Int32 PIDXPtr_SlpSidewaysMaxLines = PIDX_PTR + 34;
        public const Int32 PIDXPtr_ErrorLevel = PIDX_PTR + 35;
        public const Int32 PIDXPtr_RotateSpecial = PIDX_PTR + 36;
        public const Int32 PIDXPtr_CartridgeNotify = PIDX_PTR + 37;
        public const Int32 PIDXPtr_JrnCartridgeState = PIDX_PTR + 38;
        public const Int32 PIDXPtr_JrnCurrentCartridge = PIDX_PTR + 39;
        public const Int32 PIDXPtr_RecCartridgeState = PIDX_PTR + 40;
        public const Int32 PIDXPtr_RecCurrentCartridge = PIDX_PTR + 41;
        public const Int32 PIDXPtr_SlpPrintSide = PIDX_PTR + 42;
        public const Int32 PIDXPtr_SlpCartridgeState = PIDX_PTR + 43;
        public const Int32 PIDXPtr_SlpCurrentCartridge = PIDX_PTR + 44;
        public const Int32 PIDXPtr_MapCharacterSet = PIDX_PTR + 45;
        public const Int32 PIDXPtr_PageModeDescriptor = PIDX_PTR + 46;
        public const Int32 PIDXPtr_PageModeHorizontalPosition = PIDX_PTR + 47;
        public const Int32 PIDXPtr_PageModePrintDirection = PIDX_PTR + 48;
        public const Int32 PIDXPtr_PageModeStation = PIDX_PTR + 49;
        public const Int32 PIDXPtr_PageModeVerticalPosition = PIDX_PTR + 50;
        public const Int32 PIDXPtr_CapConcurrentJrnRec = PIDX_PTR + 501;
        public const Int32 PIDXPtr_CapConcurrentJrnSlp = PIDX_PTR + 502;
        public const Int32 PIDXPtr_CapConcurrentRecSlp = PIDX_PTR + 503;
        public const Int32 PIDXPtr_CapCoverSensor = PIDX_PTR + 504;
        public const Int32 PIDXPtr_CapJrn2Color = PIDX_PTR + 505;
        public const Int32 PIDXPtr_CapJrnBold = PIDX_PTR + 506;
        public const Int32 PIDXPtr_CapJrnDhigh = PIDX_PTR + 507;
        public const Int32 PIDXPtr_CapJrnDwide = PIDX_PTR + 508;
        public const Int32 PIDXPtr_CapJrnDwideDhigh = PIDX_PTR + 509;
        public const Int32 PIDXPtr_CapJrnEmptySensor = PIDX_PTR + 510;
        public const Int32 PIDXPtr_CapJrnItalic = PIDX_PTR + 511;
        public const Int32 PIDXPtr_CapJrnNearEndSensor = PIDX_PTR + 512;
        public const Int32 PIDXPtr_CapJrnPresent = PIDX_PTR + 513;
        public const Int32 PIDXPtr_CapJrnUnderline = PIDX_PTR + 514;
        public const Int32 PIDXPtr_CapRec2Color = PIDX_PTR + 515;
        public const Int32 PIDXPtr_CapRecBarCode = PIDX_PTR + 516;
        public const Int32 PIDXPtr_CapRecBitmap = PIDX_PTR + 517;
        public const Int32 PIDXPtr_CapRecBold = PIDX_PTR + 518;
        public const Int32 PIDXPtr_CapRecDhigh = PIDX_PTR + 519;
        public const Int32 PIDXPtr_CapRecDwide = PIDX_PTR + 520;
        public const Int32 PIDXPtr_CapRecDwideDhigh = PIDX_PTR + 521;
        public const Int32 PIDXPtr_CapRecEmptySensor = PIDX_PTR + 522;
        public const Int32 PIDXPtr_CapRecItalic = PIDX_PTR + 523;
        public const Int32 PIDXPtr_CapRecLeft90 = PIDX_PTR + 524;
        public const Int32 PIDXPtr_CapRecNearEndSensor = PIDX_PTR + 525;
        public const Int32 PIDXPtr_CapRecPapercut = PIDX_PTR + 526;
        public const Int32 PIDXPtr_CapRecPresent = PIDX_PTR + 527;
        public const Int32 PIDXPtr_CapRecRight90 = PIDX_PTR + 528;
        public const Int32 PIDXPtr_CapRecRotate180 = PIDX_PTR + 529;
        public const Int32 PIDXPtr_CapRecStamp = PIDX_PTR + 530;
        public const Int32 PIDXPtr_CapRecUnderline = PIDX_PTR + 531;
        public const Int32 PIDXPtr_CapSlp2Color = PIDX_PTR + 532;
        public const Int32 PIDXPtr_CapSlpBarCode = PIDX_PTR + 533;
        public const Int32 PIDXPtr_CapSlpBitmap = PIDX_PTR + 534;
        public const Int32 PIDXPtr_CapSlpBold = PIDX_PTR + 535;
        public const Int32 PIDXPtr_CapSlpDhigh = PIDX_PTR + 536;
        public const Int32 PIDXPtr_CapSlpDwide = PIDX_PTR + 537;
        public const Int32 PIDXPtr_CapSlpDwideDhigh = PIDX_PTR + 538;
        public const Int32 PIDXPtr_CapSlpEmptySensor = PIDX_PTR + 539;
        public const Int32 PIDXPtr_CapSlpFullslip = PIDX_PTR + 540;
        public const Int32 PIDXPtr_CapSlpItalic = PIDX_PTR + 541;
        public const Int32 PIDXPtr_CapSlpLeft90 = PIDX_PTR + 542;
        public const Int32 PIDXPtr_CapSlpNearEndSensor = PIDX_PTR + 543;
        public const Int32 PIDXPtr_CapSlpPresent = PIDX_PTR + 544;
        public const Int32 PIDXPtr_CapSlpRight90 = PIDX_PTR + 545;
        public const Int32 PIDXPtr_CapSlpRotate180 = PIDX_PTR + 546;
        public const Int32 PIDXPtr_CapSlpUnderline = PIDX_PTR + 547;
        public const Int32 PIDXPtr_CapCharacterSet = PIDX_PTR + 548;
        public const Int32 PIDXPtr_CapTransaction = PIDX_PTR + 549;
        public const Int32 PIDXPtr_CapJrnCartridgeSensor = PIDX_PTR + 550;
        public const Int32 PIDXPtr_CapJrnColor = PIDX_PTR + 551;
        public const Int32 PIDXPtr_CapRecCartridgeSensor = PIDX_PTR + 552;
        public const Int32 PIDXPtr_CapRecColor = PIDX_PTR + 553;
        public const Int32 PIDXPtr_CapRecMarkFeed = PIDX_PTR + 554;
        public const Int32 PIDXPtr_CapSlpBothSidesPrint = PIDX_PTR + 555;
        public const Int32 PIDXPtr_CapSlpCartridgeSensor = PIDX_PTR + 556;
        public const Int32 PIDXPtr_CapSlpColor = PIDX_PTR + 557;
        public const Int32 PIDXPtr_CapMapCharacterSet = PIDX_PTR + 558;
        public const Int32 PIDXPtr_CapConcurrentPageMode = PIDX_PTR + 559;
        public const Int32 PIDXPtr_CapRecPageMode = PIDX_PTR + 560;
        public const Int32 PIDXPtr_CapSlpPageMode = PIDX_PTR + 561;
        public const Int32 PIDXPtr_CapRecRuledLine = PIDX_PTR + 562;
        public const Int32 PIDXPtr_CapSlpRuledLine = PIDX_PTR + 563;
        /// <summary>
        /// These list and area indices are string-valued, so they sit at PIDX_STRING + 8001 and up
        /// (1008001 and on), not in the 8000 range. GetPropertyString handles them.
        /// </summary>
        public const Int32 PIDXPtr_CharacterSetList = PIDX_STRING + 8001;
        public const Int32 PIDXPtr_JrnLineCharsList = PIDX_STRING + 8002;
        public const Int32 PIDXPtr_RecLineCharsList = PIDX_STRING + 8003;
        public const Int32 PIDXPtr_SlpLineCharsList = PIDX_STRING + 8004;
        public const Int32 PIDXPtr_ErrorString = PIDX_STRING + 8005;
        public const Int32 PIDXPtr_FontTypefaceList = PIDX_STRING + 8006;
        public const Int32 PIDXPtr_RecBarCodeRotationList = PIDX_STRING + 8007;
        public const Int32 PIDXPtr_SlpBarCodeRotationList = PIDX_STRING + 8008;
        public const Int32 PIDXPtr_RecBitmapRotationList = PIDX_STRING + 8009;
        public const Int32 PIDXPtr_SlpBitmapRotationList = PIDX_STRING + 8010;
        public const Int32 PIDXPtr_PageModeArea = PIDX_STRING + 8011;
        public const Int32 PIDXPtr_PageModePrintArea = PIDX_STRING + 8012;

        /// <summary>
        /// The common capability indices are plain numbers 501 to 505. They do not overlap the
        /// printer range, which starts at 8000.
        /// </summary>
        public const Int32 PIDX_CapPowerReporting = 501;
        public const Int32 PIDX_CapStatisticsReporting = 502;
        public const Int32 PIDX_CapUpdateStatistics = 503;
        public const Int32 PIDX_CapCompareFirmwareVersion = 504;
        public const Int32 PIDX_CapUpdateFirmware = 505;
        #endregion

        /// <summary>
        /// Set by Open, OpenService or PrintManagerEnable, and set to null by Close and
        /// CloseService. Every other member dereferences it without a null check.
        /// </summary>
        PosPrinter objPosPrinter;
        /// <summary>
        /// Callback target for the calling application. OpenService binds it to the dispatch object
        /// it is given. Status, error and output-complete notifications all go out through it.
        /// </summary>
        ZEBRACOMDISPLib.IDispZebraOPOS objDisp = new ZEBRACOMDISPLib.DispZebraOPOS();
        PosExplorer objPosExplorer;

        /// <summary>
        /// The fields from here to jrnNearEnd are snapshots taken when the device is enabled.
        /// ThreadFunction compares them with live values to detect changes.
        /// </summary>
        Microsoft.PointOfService.PowerState powerstate;
        /// <summary>
        /// The last result code handed back to COM. Reading it through GetPropertyNumber resets it
        /// to Success.
        /// </summary>
        Int32 resultCode;
        Int32 resultCodeExtended;
        Int32 errorLocus;
        Int32 errorResponse;
        Boolean coverOpen;
        Boolean recEmpty;
        Boolean recNearEnd;
        Boolean jrnEmpty;
        Boolean jrnNearEnd;
        string statusNumber = string.Empty;
        /// <summary>
        /// Only disposed here, in ReleaseDevice. Nothing in this class creates it.
        /// </summary>
        System.Threading.Timer objTimer;

        /// <summary>
        /// Runs on the finalizer thread. It closes the device if Close or CloseService was never
        /// called, then drops the reference.
        /// </summary>
        ~OPOSPOSPrinter()
        {
            try
            {
                if (objPosPrinter != null)
                {
                    objPosPrinter.Close();
                }
            }
            finally
            {
                objPosPrinter = null;
            }
        }

        /// <summary>
        /// All public operations follow the same pattern. They start from Success. A
        /// PosControlException becomes its numeric code through RaiseException. Any other exception
        /// shows a message box and still returns Success.
        /// </summary>
        public Int32 BeginInsertion(Int32 Timeout)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.BeginInsertion(Timeout);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                // The check is on the exact text of a TargetInvocationException message. A
                // localized runtime message falls through to the generic box.
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        public Int32 BeginRemoval(Int32 Timeout)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.BeginRemoval(Timeout);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Level is cast straight to HealthCheckLevel without a range check. An undefined value
        /// reaches the device unchanged.
        /// </summary>
        public Int32 CheckHealth(Int32 Level)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                HealthCheckLevel healthCheckLevel = this.getHealthCheckLevel(Level);
                this.objPosPrinter.CheckHealth(healthCheckLevel);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        /// <summary>
        /// pRC is accepted only to match a second signature. It is never read or written. The same
        /// holds for the other pRC overloads.
        /// </summary>
        public Int32 CheckHealth(Int32 Level, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                HealthCheckLevel healthCheckLevel = this.getHealthCheckLevel(Level);
                this.objPosPrinter.CheckHealth(healthCheckLevel);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// This printer takes no input, so input clearing always fails with Illegal and records
        /// that in resultCode.
        /// </summary>
        public Int32 ClearInput()
        {
            this.resultCode = (Int32)ErrorCode.Illegal;
            return resultCode;
        }

        public Int32 ClearInput(Int32 pRC)
        {
            this.resultCode = (Int32)ErrorCode.Illegal;
            return resultCode;
        }

        public Int32 ClearInputProperties()
        {
            this.resultCode = (Int32)ErrorCode.Illegal;
            return resultCode;
        }

        public Int32 ClearInputProperties(Int32 pRC)
        {
            this.resultCode = (Int32)ErrorCode.Illegal;
            return resultCode;
        }

        /// <summary>
        /// Only PosControlException is caught here. Any other exception, including a null
        /// objPosPrinter after Close, propagates to the caller.
        /// </summary>
        public Int32 COFreezeEvents(Boolean freeze)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                this.objPosPrinter.FreezeEvents = freeze;
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            return retVal;
        }

        public Int32 COFreezeEvents(Boolean Freeze, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                this.objPosPrinter.FreezeEvents = Freeze;
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            return retVal;
        }

        public Int32 ClearOutput()
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.ClearOutput();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return retVal;
        }

        public Int32 ClearOutput(Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.ClearOutput();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return retVal;
        }

        public Int32 ClearPrintArea()
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.ClearPrintArea();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            return retVal;
        }

        /// <summary>
        /// resultCode is cleared before claiming so a stale error from an earlier call is not
        /// reported after a successful claim.
        /// </summary>
        public Int32 ClaimDevice(Int32 Timeout)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            resultCode = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.Claim(Timeout);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 ClaimDevice(Int32 Timeout, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            resultCode = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.Claim(Timeout);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        /// <summary>
        /// The reference is cleared in finally, so it is null even when Close throws. Any later
        /// call except Open or OpenService then fails with NullReferenceException, which reaches
        /// the generic message box.
        /// </summary>
        public Int32 Close()
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.Close();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally{
                objPosPrinter = null;
            }
            return retVal;
        }

        public Int32 CutPaper(Int32 Percentage)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.CutPaper(Percentage);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// pData and pString are passed by value. Any data the device returns through DirectIO is
        /// not handed back to the caller.
        /// </summary>
        public Int32 DirectIO(Int32 Command, Int32 pData, String pString)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.DirectIO(Command, pData, pString);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 DirectIO(Int32 Command, Int32 pData, String pString, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.DirectIO(Command, pData, pString);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns nothing. A device error is recorded only in resultCode and resultCodeExtended,
        /// which the caller must read afterwards.
        /// </summary>
        public void DrawRuledLine(PrinterStation stations, string positionList, LineDirection direction, Int32 lineWidth, LineStyle style, Int32 lineColor)
        {
            try
            {
                this.objPosPrinter.DrawRuledLine(stations, positionList, direction, lineWidth, style, lineColor);
            }
            catch (PosControlException objPOSException)
            {
                this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public Int32 EndInsertion()
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.EndInsertion();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        public Int32 EndRemoval()
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.EndRemoval();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// Unlike COFreezeEvents, this has no try block. Any exception reaches the COM caller, and
        /// success is returned only when the set did not throw.
        /// </summary>
        public Int32 CoFreezeEvents(Boolean Freeze)
        {
            this.objPosPrinter.FreezeEvents = Freeze;
            return (Int32)ErrorCode.Success;
        }

        /// <summary>
        /// Side is ignored. The feed is always ToNextTopOfForm.
        /// </summary>
        public Int32 MarkFeed(Int32 Side)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.MarkFeed(PrinterMarkFeeds.ToNextTopOfForm);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// An existing instance is reused, so a second Open with a different logical name reopens
        /// the first device and ignores the new DeviceInfo. Events stay frozen only until the open
        /// succeeds.
        /// </summary>
        public Int32 Open(String LogicalDeviceName)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                // A new explorer is built on each call. GetDevice looks the logical name up in the
                // configured devices.
                objPosExplorer = new PosExplorer();

                DeviceInfo devInfo = objPosExplorer.GetDevice(DeviceType.PosPrinter, LogicalDeviceName);
                if (objPosPrinter == null)
                    objPosPrinter = (PosPrinter)objPosExplorer.CreateInstance(devInfo);
             
                objPosPrinter.Open();
                objPosPrinter.FreezeEvents = false;
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // As in OpenService, the service object could not be created or opened.
                retVal = (int)ErrorCode.NoService;

            }

            return retVal;
        }

        /// <summary>
        /// Entry point used by the COM side. The dispatch object must be bound first, because the
        /// handlers attached below report through objDisp.
        /// </summary>
        public Int32 OpenService([In, MarshalAs(UnmanagedType.BStr)] string DeviceType, [In, MarshalAs(UnmanagedType.BStr)] string DeviceName, [Out, MarshalAs(UnmanagedType.IDispatch)] Object ppUnk)
        {
            objDisp.SetDispatchObject(ppUnk);
            Int32 retVal = (Int32)ErrorCode.Success;
            // The DeviceType argument is overwritten, so this always opens a POS printer whatever
            // the caller asks for.
            DeviceType = "PosPrinter";

            try
            {
                objPosExplorer = new PosExplorer();

                DeviceInfo devInfo = objPosExplorer.GetDevice(DeviceType, DeviceName);
                if (objPosPrinter == null)
                    objPosPrinter = (PosPrinter)objPosExplorer.CreateInstance(devInfo);
             
                objPosPrinter.Open();
                objPosPrinter.FreezeEvents = false;
                // The error handler is added on every OpenService call. If the same instance is
                // reused, each call adds one more handler, and each error is then forwarded once
                // per handler.
                objPosPrinter.ErrorEvent += new DeviceErrorEventHandler(objPosPrinter_ErrorEvent);

                // StatusUpdateEvent is attached through reflection and only if the runtime type
                // exposes it. If it is absent, status changes are not forwarded from this path.
                System.Reflection.EventInfo objEvent = objPosPrinter.GetType().GetEvent("StatusUpdateEvent");
                if (objEvent != null)
                {
                    objEvent.AddEventHandler(objPosPrinter, new StatusUpdateEventHandler(co_OnStatusUpdateEvent));
                }
                
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception)
            {
                // The service object could not be created or could not open its device.
                retVal = (int)ErrorCode.NoService;
            }

            return retVal;
        }

        /// <summary>
        /// Forwards only the listed status values unchanged. Any other status is sent to the
        /// application as 0.
        /// </summary>
        void co_OnStatusUpdateEvent(object source, StatusUpdateEventArgs e)
        {
            int retVal = 0;
            if (Convert.ToInt32(e.Status) == Convert.ToInt32("2001"))
            {
                retVal = Convert.ToInt16("2001");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("2003"))
            {
                retVal = Convert.ToInt16("2003");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("2002"))
            {
                retVal = Convert.ToInt16("2002");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("2004"))
            {
                retVal = Convert.ToInt16("2004");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("11"))
            {
                retVal = Convert.ToInt16("11");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("12"))
            {
                retVal = Convert.ToInt16("12");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("24"))
            {
                retVal = Convert.ToInt16("24");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("26"))
            {
                retVal = Convert.ToInt16("26");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("21"))
            {
                retVal = Convert.ToInt16("21");
            }
            else if (Convert.ToInt32(e.Status) == Convert.ToInt32("23"))
            {
                retVal = Convert.ToInt16("23");
            }
            objDisp.InvokeSOStatusUpdate(retVal);
        }

        /// <summary>
        /// Returns String.Empty for an unknown index. There is no try block, so a device exception
        /// or a null objPosPrinter propagates to the COM caller.
        /// </summary>
        public String GetPropertyString(Int32 propIndex)
        {
            String propertyString = String.Empty;
            //This Function is used to Get the OPOSPOSPrinter Object based on the propIndex
            switch (propIndex)
            {
                case PIDX_ServiceObjectDescription:
                    propertyString = objPosPrinter.ServiceObjectDescription;
                    break;
                case PIDX_DeviceDescription:
                    propertyString = objPosPrinter.DeviceDescription;
                    break;
                case PIDX_DeviceName:
                    propertyString = objPosPrinter.DeviceName;
                    break;
                case PIDX_CheckHealthText:
                    propertyString = objPosPrinter.CheckHealthText;
                    break;
                case PIDXPtr_CharacterSetList:
                    // Lists are joined with a comma and the trailing comma is cut off. For
                    // example, [437, 850] becomes "437,850", and an empty list "". The same holds
                    // for every list case built this way below.
                    String cSetList = "";

                    foreach (int cs in this.objPosPrinter.CharacterSetList)
                    {
                        cSetList += cs.ToString() + ",";
                    }

                    propertyString = cSetList.TrimEnd(',');
                    break;
                case PIDXPtr_FontTypefaceList:
                    string strTemp = "";
                    // This list is built without a trailing comma.
                    for (int i = 0; i < this.objPosPrinter.FontTypefaceList.Length; i++)
                    {
                        if (strTemp.Length > 0)
                            strTemp += "," + this.objPosPrinter.FontTypefaceList[i].ToString();
                        else
                            strTemp = this.objPosPrinter.FontTypefaceList[i].ToString();
                    }

                    propertyString = strTemp;
                    break;
                case PIDXPtr_JrnLineCharsList:
                    String jrnList = "";

                    foreach (int jn in this.objPosPrinter.JrnLineCharsList)
                    {
                        jrnList += jn.ToString() + ",";
                    }

                    propertyString = jrnList.TrimEnd(',');
                    break;
                case PIDXPtr_ErrorString:
                    propertyString = this.objPosPrinter.ErrorString;
                    break;
                case PIDXPtr_PageModeArea:
                    // Only the X and Y of the area are returned, as "X,Y".
                    propertyString = this.objPosPrinter.PageModeArea.X + "," + this.objPosPrinter.PageModeArea.Y;
                    break;
                case PIDXPtr_PageModePrintArea:

                    // Returned as "X,Y,Width,Height". This is the same four-part order that
                    // SetPropertyString parses back.
                    propertyString = this.objPosPrinter.PageModePrintArea.X + "," +
                                     this.objPosPrinter.PageModePrintArea.Y + "," +
                                     this.objPosPrinter.PageModePrintArea.Width + "," +
                                     this.objPosPrinter.PageModePrintArea.Height;
                    break;
                case PIDXPtr_RecBarCodeRotationList:
                    String recBarList = "";
                    foreach (Rotation rotation in this.objPosPrinter.RecBarCodeRotationList)
                    {
                        // Rotation values are sent as their underlying enum integers, not their
                        // names.
                        recBarList += ((int)rotation).ToString() + ",";
                    }

                    propertyString = recBarList.TrimEnd(',');
                    break;

                case PIDXPtr_RecBitmapRotationList:
                    String recBmpList = "";
                    foreach (Rotation rotation in this.objPosPrinter.RecBitmapRotationList)
                    {
                        recBmpList += ((int)rotation).ToString() + ",";
                    }

                    propertyString = recBmpList.TrimEnd(',');
                    break;
                case PIDXPtr_RecLineCharsList:
                    String recLineList = "";
                    foreach (int rn in this.objPosPrinter.RecLineCharsList)
                    {
                        recLineList += rn.ToString() + ",";
                    }

                    propertyString = recLineList.TrimEnd(',');
                    break;

                case PIDXPtr_SlpBarCodeRotationList:
                    String slpBarList = "";
                    foreach (Rotation rotation in this.objPosPrinter.SlpBarCodeRotationList)
                    {
                        slpBarList += ((int)rotation).ToString() + ",";
                    }

                    propertyString = slpBarList.TrimEnd(',');
                    break;

                case PIDXPtr_SlpLineCharsList:
                    String slpLineList = "";
                    foreach (int rn in this.objPosPrinter.SlpLineCharsList)
                    {
                        slpLineList += rn.ToString() + ",";
                    }

                    propertyString = slpLineList.TrimEnd(',');
                    break;
                default:
                    propertyString = String.Empty;
                    break;


            }
            return propertyString;
        }

        /// <summary>
        /// Returns 0 for an unknown index and for every boolean that is false. Many device values
        /// also read as 0 while the device is disabled, so 0 does not by itself mean "no" or
        /// "none".
        /// </summary>
        public Int32 GetPropertyNumber(Int32 propIndex)
        {
            Int32 propertyNumber = 0;
            //This function is used to Get the OPOSPOSPrinter Object Property based on the propIndex
            switch (propIndex)
            {
                case PIDXPtr_AsyncMode:
                    if (objPosPrinter.AsyncMode == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                // BinaryConversion is always reported as 0 and is never forwarded to the device.
                case PIDX_BinaryConversion:
                    propertyNumber = 0;
                    break;
                case PIDXPtr_CapCharacterSet:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapCharacterSet);
                    break;
                case PIDX_CapCompareFirmwareVersion:
                    if (this.objPosPrinter.CapCompareFirmwareVersion == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapConcurrentJrnRec:
                    if (this.objPosPrinter.CapConcurrentJrnRec == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapConcurrentJrnSlp:
                    if (this.objPosPrinter.CapConcurrentJrnSlp == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapConcurrentPageMode:
                    if (this.objPosPrinter.CapConcurrentPageMode == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapConcurrentRecSlp:
                    if (this.objPosPrinter.CapConcurrentRecSlp == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapCoverSensor:
                    if (this.objPosPrinter.CapCoverSensor == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrn2Color:
                    if (this.objPosPrinter.CapJrn2Color == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnBold:
                    if (this.objPosPrinter.CapJrnBold == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnCartridgeSensor:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapJrnCartridgeSensor);
                    break;
                case PIDXPtr_CapJrnColor:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapJrnColor);
                    break;
                case PIDXPtr_CapJrnDhigh:
                    if (this.objPosPrinter.CapJrnDHigh == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnDwide:
                    if (this.objPosPrinter.CapJrnDWide == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnDwideDhigh:
                    if (this.objPosPrinter.CapJrnDWideDHigh == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnEmptySensor:
                    if (this.objPosPrinter.CapJrnEmptySensor == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnItalic:
                    if (this.objPosPrinter.CapJrnItalic == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnNearEndSensor:
                    if (this.objPosPrinter.CapJrnNearEndSensor == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnPresent:
                    if (this.objPosPrinter.CapJrnPresent == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapJrnUnderline:
                    if (this.objPosPrinter.CapJrnUnderline == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapMapCharacterSet:
                    if (this.objPosPrinter.CapMapCharacterSet == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDX_CapPowerReporting:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapPowerReporting);
                    break;
                case PIDXPtr_CapRec2Color:
                    if (this.objPosPrinter.CapRec2Color == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecBarCode:
                    if (this.objPosPrinter.CapRecBarCode == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecBitmap:
                    if (this.objPosPrinter.CapRecBitmap == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecBold:
                    if (this.objPosPrinter.CapRecBold == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecCartridgeSensor:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapRecCartridgeSensor);
                    break;
                case PIDXPtr_CapRecColor:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapRecColor);
                    break;
                case PIDXPtr_CapRecDhigh:
                    if (this.objPosPrinter.CapRecDHigh == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecDwide:
                    if (this.objPosPrinter.CapRecDWide == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecDwideDhigh:
                    if (this.objPosPrinter.CapRecDWideDHigh == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecEmptySensor:
                    if (this.objPosPrinter.CapRecEmptySensor == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecItalic:
                    if (this.objPosPrinter.CapRecItalic == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecLeft90:
                    if (this.objPosPrinter.CapRecLeft90 == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecMarkFeed:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapRecMarkFeed);
                    break;
                case PIDXPtr_CapRecNearEndSensor:
                    if (this.objPosPrinter.CapRecNearEndSensor == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecPageMode:
                    if (this.objPosPrinter.CapRecPageMode == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecPapercut:
                    if (this.objPosPrinter.CapRecPaperCut == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecPresent:
                    if (this.objPosPrinter.CapRecPresent == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecRight90:
                    if (this.objPosPrinter.CapRecRight90 == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecRotate180:
                    if (this.objPosPrinter.CapRecRotate180 == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecStamp:
                    if (this.objPosPrinter.CapRecStamp == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapRecUnderline:
                    if (this.objPosPrinter.CapRecUnderline == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlp2Color:
                    if (this.objPosPrinter.CapSlp2Color == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpBarCode:
                    if (this.objPosPrinter.CapSlpBarCode == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpBitmap:
                    if (this.objPosPrinter.CapSlpBitmap == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpBold:
                    if (this.objPosPrinter.CapSlpBold == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpBothSidesPrint:
                    if (this.objPosPrinter.CapSlpBothSidesPrint == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpCartridgeSensor:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapSlpCartridgeSensor);
                    break;
                case PIDXPtr_CapSlpColor:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CapSlpColor);
                    break;
                case PIDXPtr_CapSlpDhigh:
                    if (this.objPosPrinter.CapSlpDHigh == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpDwide:
                    if (this.objPosPrinter.CapSlpDWide == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpDwideDhigh:
                    if (this.objPosPrinter.CapSlpDWideDHigh == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpEmptySensor:
                    if (this.objPosPrinter.CapSlpEmptySensor == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpFullslip:
                    if (this.objPosPrinter.CapSlpFullSlip == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpItalic:
                    if (this.objPosPrinter.CapSlpItalic == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpLeft90:
                    if (this.objPosPrinter.CapSlpLeft90 == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpNearEndSensor:
                    if (this.objPosPrinter.CapSlpNearEndSensor == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpPageMode:
                    if (this.objPosPrinter.CapSlpPageMode == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpPresent:
                    if (this.objPosPrinter.CapSlpPresent == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpRight90:
                    if (this.objPosPrinter.CapSlpRight90 == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpRotate180:
                    if (this.objPosPrinter.CapSlpRotate180 == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapSlpUnderline:
                    if (this.objPosPrinter.CapSlpUnderline == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CapTransaction:
                    if (this.objPosPrinter.CapTransaction == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }

                    break;
                case PIDXPtr_CartridgeNotify:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.CartridgeNotify);
                    break;
                case PIDX_CapStatisticsReporting:
                    if (this.objPosPrinter.CapStatisticsReporting == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDX_CapUpdateFirmware:
                    if (this.objPosPrinter.CapUpdateFirmware == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDX_CapUpdateStatistics:
                    if (this.objPosPrinter.CapUpdateStatistics == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                // Values gated on DeviceEnabled read 0 while the device is disabled, instead of
                // raising Disabled.
                case PIDXPtr_CharacterSet:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.CharacterSet);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDX_Claimed:
                    if (this.objPosPrinter.Claimed)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_CoverOpen:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        // Nested boolean case: if the device is enabled and the value is false,
                        // propertyNumber keeps its initial 0.
                        if (this.objPosPrinter.CoverOpen == true)
                            propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_ErrorLevel:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.ErrorLevel);
                    break;
                case PIDXPtr_ErrorStation:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.ErrorStation);
                    break;
                case PIDXPtr_FlagWhenIdle:
                    if (this.objPosPrinter.FlagWhenIdle)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnCartridgeState:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.JrnCartridgeState);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnCurrentCartridge:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.JrnCurrentCartridge);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnEmpty:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        if (this.objPosPrinter.JrnEmpty == true)
                            propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnLetterQuality:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        if (this.objPosPrinter.JrnLetterQuality == true)
                            propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnLineChars:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.JrnLineChars);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnLineHeight:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.JrnLineHeight);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnLineSpacing:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.JrnLineSpacing);
                    break;
                case PIDXPtr_JrnLineWidth:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.JrnLineWidth);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_JrnNearEnd:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        if (this.objPosPrinter.JrnNearEnd == true)
                            propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_MapMode:
                    propertyNumber = Convert.ToInt32(objPosPrinter.MapMode);
                    break;
                case PIDXPtr_MapCharacterSet:
                    if (this.objPosPrinter.MapCharacterSet == true)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                // Reading ResultCode consumes it. A second read returns Success until another call
                // fails.
                case PIDX_ResultCode:
                    propertyNumber = this.resultCode;
                    resultCode = (Int32)ErrorCode.Success;
                    break;
                // ResultCodeExtended is also cleared on read, so read ResultCode first and then
                // this one for the same failure.
                case PIDX_ResultCodeExtended:
                    propertyNumber = this.resultCodeExtended;
                    resultCodeExtended = 0;
                    break;
                case PIDX_ServiceObjectVersion:
                    // The version is packed as major * 1000000 + minor * 1000 + revision. For
                    // example, 1.14.1 gives 1014001. A minor or revision of 1000 or more would
                    // spill into the next field.
                    propertyNumber = (PIDX_STRING) * objPosPrinter.ServiceObjectVersion.Major + (1000 * objPosPrinter.ServiceObjectVersion.Minor) +
                                       (objPosPrinter.ServiceObjectVersion.Revision);
                    break;
                case PIDX_DeviceEnabled:
                    if (this.objPosPrinter.DeviceEnabled == true)
                        propertyNumber = 1;
                    else
                        propertyNumber = 0;
                    break;
                case PIDX_OutputID:
                    propertyNumber = Convert.ToInt32(this.objPosPrinter.OutputId);
                    break;
                case PIDXPtr_PageModeDescriptor:
                    propertyNumber = Convert.ToInt32(objPosPrinter.PageModeDescriptor);
                    break;
                case PIDXPtr_PageModeHorizontalPosition:
                    propertyNumber = Convert.ToInt32(objPosPrinter.PageModeHorizontalPosition);
                    break;
                case PIDXPtr_PageModePrintDirection:
                    propertyNumber = Convert.ToInt32(objPosPrinter.PageModePrintDirection);
                    break;
                case PIDXPtr_PageModeStation:
                    propertyNumber = Convert.ToInt32(objPosPrinter.PageModeStation);
                    break;
                case PIDXPtr_PageModeVerticalPosition:
                    propertyNumber = Convert.ToInt32(objPosPrinter.PageModeVerticalPosition);
                    break;
                case PIDXPtr_RecCartridgeState:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecCartridgeState);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecCurrentCartridge:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecCurrentCartridge);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecEmpty:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecEmpty);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecLetterQuality:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecLetterQuality);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecLineChars:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecLineChars);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecLineHeight:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecLineHeight);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecLineSpacing:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecLineSpacing);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecLinesToPaperCut:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecLinesToPaperCut);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecLineWidth:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecLineWidth);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecNearEnd:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        if (this.objPosPrinter.RecNearEnd == true)
                            propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecSidewaysMaxChars:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecSidewaysMaxChars);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RecSidewaysMaxLines:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RecSidewaysMaxLines);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_RotateSpecial:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.RotateSpecial);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDX_FreezeEvents:
                    if (this.objPosPrinter.FreezeEvents)
                    {
                        propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpCartridgeState:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpCartridgeState);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpCurrentCartridge:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpCurrentCartridge);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpEmpty:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        if (this.objPosPrinter.SlpEmpty == true)
                            propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpLetterQuality:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        if (this.objPosPrinter.SlpLetterQuality == true)
                            propertyNumber = 1;
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpLineChars:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpLineChars);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpLineHeight:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpLineHeight);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpLinesNearEndToEnd:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpLinesNearEndToEnd);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpLineSpacing:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpLineSpacing);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpLineWidth:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpLineWidth);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpMaxLines:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpMaxLines);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpNearEnd:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpNearEnd);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpPrintSide:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpPrintSide);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpSidewaysMaxChars:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpSidewaysMaxChars);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDXPtr_SlpSidewaysMaxLines:
                    if (this.objPosPrinter.DeviceEnabled)
                    {
                        propertyNumber = Convert.ToInt32(this.objPosPrinter.SlpSidewaysMaxLines);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }
                    break;
                case PIDX_State:
                    propertyNumber = Convert.ToInt32(objPosPrinter.State);
                    break;
                default:

                    break;

            }
            return propertyNumber;
        }

        /// <summary>
        /// The output ID goes through Convert.ToInt16. An ID above 32767 throws OverflowException,
        /// which is shown in a message box and is not forwarded.
        /// </summary>
        void co_OnOutputCompleteEvent(object source, OutputCompleteEventArgs e)
        {
            try
            {
                objDisp.InvokeSOOutputComplete(Convert.ToInt16(e.OutputId.ToString()));
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(),"POS Printer Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 
        /// <summary>
        /// Returns -1 for an unhandled index, including BinaryConversion, and for a guarded case
        /// that did not run. resultCode is reset first so only this call's failure is recorded.
        /// </summary>
        public Int32 SetPropertyNumber(Int32 propIndex, Int32 setNumber)
        {
            Int32 retVal = -1;
            Int32 rCode = 0;

            this.resultCode = (Int32)ErrorCode.Success;

            switch (propIndex)
            {
                case PIDX_DeviceEnabled:
                    try
                    {
                        if (setNumber != 0)
                        {
                            // Status fields are snapshotted right after enabling, because
                            // ThreadFunction reports only differences from these values.
                            objPosPrinter.DeviceEnabled = true;
                            coverOpen = this.objPosPrinter.CoverOpen;
                            recEmpty = this.objPosPrinter.RecEmpty;
                            recNearEnd = this.objPosPrinter.RecNearEnd;
                            jrnEmpty = this.objPosPrinter.JrnEmpty;
                            jrnNearEnd = this.objPosPrinter.JrnNearEnd;
                            powerstate = objPosPrinter.PowerState;
                            retVal = (Int32)ErrorCode.Success;
                        }
                        else
                        {
                            objPosPrinter.DeviceEnabled = false;
                            retVal = (Int32)ErrorCode.Success;
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        // For a device exception, the code is both stored and returned at once.
                        // Other exceptions show a box and return the -1 or Success already set.
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_AsyncMode:
                    try
                    {
                        // AsyncMode changes only while the device is both enabled and claimed.
                        // Otherwise nothing changes and -1 is returned with resultCode still
                        // Success.
                        if (objPosPrinter.DeviceEnabled && objPosPrinter.Claimed)
                        {
                            if (setNumber != 0)
                            {
                                objPosPrinter.AsyncMode = true;
                                retVal = (Int32)ErrorCode.Success;
                            }
                            else
                            {
                                objPosPrinter.AsyncMode = false;
                                retVal = (Int32)ErrorCode.Success;
                            }
                            // The handler is taken off before it is added, so however often
                            // AsyncMode is set, one OutputCompleteEvent is forwarded once.
                            System.Reflection.EventInfo objEvent = objPosPrinter.GetType().GetEvent("OutputCompleteEvent");
                            if (objEvent != null)
                            {
                                objEvent.RemoveEventHandler(objPosPrinter, new OutputCompleteEventHandler(co_OnOutputCompleteEvent));
                                objEvent.AddEventHandler(objPosPrinter, new OutputCompleteEventHandler(co_OnOutputCompleteEvent));
                            }
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case PIDX_FreezeEvents:
                    try
                    {
                        if (setNumber != 0)
                        {
                            objPosPrinter.FreezeEvents = true;
                            retVal = (Int32)ErrorCode.Success;
                        }
                        else
                        {
                            objPosPrinter.FreezeEvents = false;
                            retVal = (Int32)ErrorCode.Success;
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case PIDXPtr_FlagWhenIdle:
                    try
                    {
                        if (setNumber != 0)
                        {
                            objPosPrinter.FlagWhenIdle = true;
                            retVal = (Int32)ErrorCode.Success;
                        }
                        else
                        {
                            objPosPrinter.FlagWhenIdle = false;
                            retVal = (Int32)ErrorCode.Success;
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case PIDXPtr_RecLetterQuality:
                    try
                    {
                        if (setNumber != 0)
                        {
                            objPosPrinter.RecLetterQuality = true;
                            retVal = (Int32)ErrorCode.Success;
                        }
                        else
                        {
                            objPosPrinter.RecLetterQuality = false;
                            retVal = (Int32)ErrorCode.Success;
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_SlpLetterQuality:
                    try
                    {
                        if (setNumber != 0)
                        {
                            objPosPrinter.SlpLetterQuality = true;
                            retVal = (Int32)ErrorCode.Success;
                        }
                        else
                        {
                            objPosPrinter.SlpLetterQuality = false;
                            retVal = (Int32)ErrorCode.Success;
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_CharacterSet:
                    try
                    {
                        objPosPrinter.CharacterSet = setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case PIDXPtr_JrnLineChars:
                    try
                    {
                        objPosPrinter.JrnLineChars = setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_JrnLineHeight:
                    try
                    {
                        objPosPrinter.JrnLineHeight = setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_JrnLineSpacing:
                    try
                    {
                        objPosPrinter.JrnLineSpacing = setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_MapMode:
                    try
                    {
                        // Integers are cast straight to library enums. An undefined value is
                        // passed on, and only the device can reject it.
                        this.objPosPrinter.MapMode = (MapMode)setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_PageModePrintDirection:
                    try
                    {
                        this.objPosPrinter.PageModePrintDirection = (PageModePrintDirection)setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_PageModeStation:
                    try
                    {
                        this.objPosPrinter.PageModeStation = (PrinterStation)setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_RecCurrentCartridge:
                    try
                    {
                        this.objPosPrinter.RecCurrentCartridge = (PrinterColors)setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_RecLineChars:
                    try
                    {
                        this.objPosPrinter.RecLineChars = setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case PIDXPtr_RecLineHeight:
                    try
                    {
                        this.objPosPrinter.RecLineHeight = setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_RecLineSpacing:
                    try
                    {
                        this.objPosPrinter.RecLineSpacing = setNumber;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                // No try block here or in the next case. A device exception propagates to the COM
                // caller instead of becoming a result code.
                case PIDXPtr_RotateSpecial:
                    this.objPosPrinter.RotateSpecial = (Rotation)setNumber;
                    retVal = (Int32)ErrorCode.Success;
                    break;
                case PIDXPtr_SlpCurrentCartridge:
                    this.objPosPrinter.SlpCurrentCartridge = (PrinterColors)setNumber;
                    retVal = (Int32)ErrorCode.Success;
                    break;
                case PIDXPtr_SlpLineChars:
                    try
                    {
                        // A value of 0 is ignored. No property is set and -1 is returned.
                        // SlpLineHeight below behaves the same way.
                        if (setNumber != 0)
                        {
                            this.objPosPrinter.SlpLineChars = setNumber;
                            retVal = (Int32)ErrorCode.Success;
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_SlpLineHeight:
                    try
                    {
                        if (setNumber != 0)
                        {
                            this.objPosPrinter.SlpLineHeight = setNumber;
                            retVal = (Int32)ErrorCode.Success;
                        }
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDXPtr_SlpLineSpacing:
                    try
                    {
                        // A value of 0 is also skipped here, but unlike the two cases above,
                        // Success is still returned.
                        if (setNumber != 0)
                        {
                            this.objPosPrinter.SlpLineSpacing = setNumber;
                        }

                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    break;
                case PIDX_BinaryConversion:
                default:
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Polled status check that reports at most one change per call, in this priority: power,
        /// cover, receipt empty, journal empty. Each branch updates its own snapshot before
        /// reporting, so the same change is not sent twice. It has an object parameter so it fits a
        /// timer callback.
        /// </summary>
        void ThreadFunction(object sender)
        {
            int statusVal = 0;
            // Power changes are not reported while the cover is open. powerstate keeps its old
            // value, so the change is reported on the first call after the cover closes.
            if (this.powerstate != objPosPrinter.PowerState && this.coverOpen == false)
            {
                powerstate = objPosPrinter.PowerState;
                statusVal = Convert.ToInt16("2003");

                // The power value is compared as its enum integer. Only this one value replaces
                // the default status chosen just above.
                if ((int)this.powerstate == Convert.ToInt32("2001"))
                {
                    statusVal = Convert.ToInt16("2001");
                }
                objDisp.InvokeSOStatusUpdate(statusVal);
                return;
            }
            // Cover changes are checked with no other condition, so opening or closing the cover
            // is reported even when paper states also changed.
            if (coverOpen != objPosPrinter.CoverOpen)
            {
                coverOpen = objPosPrinter.CoverOpen;
                statusVal = Convert.ToInt16("11");
                if (coverOpen == false)
                    statusVal = Convert.ToInt16("12");

                objDisp.InvokeSOStatusUpdate(statusVal);
                return;
            }
            // Paper changes wait for the cover to close, like power. The receipt is checked before
            // the journal, so a journal change waits one more call when both change.
            if (recEmpty != objPosPrinter.RecEmpty && coverOpen == false)
            {
                recEmpty = objPosPrinter.RecEmpty;
                statusVal = Convert.ToInt16("24");
                if (recEmpty == false)
                    statusVal = Convert.ToInt16("26");

                objDisp.InvokeSOStatusUpdate(statusVal);
                return;

            }
            if (jrnEmpty != objPosPrinter.JrnEmpty && coverOpen == false)
            {
                jrnEmpty = objPosPrinter.JrnEmpty;
                statusVal = Convert.ToInt16("21");
                if (jrnEmpty == false)
                    statusVal = Convert.ToInt16("23");

                objDisp.InvokeSOStatusUpdate(statusVal);
                return;
            }

        }

        /// <summary>
        /// Adds another StatusUpdateEvent handler on each call. OpenService already adds one, so
        /// calling this too doubles each status notification. Exceptions are rethrown with "throw
        /// ex", which resets the stack trace.
        /// </summary>
        private void TriggerStatusUpdateEvent()
        {
            try
            {
                System.Reflection.EventInfo objEvent = objPosPrinter.GetType().GetEvent("StatusUpdateEvent");
                if (objEvent != null)
                {
                    objEvent.AddEventHandler(objPosPrinter, new StatusUpdateEventHandler(co_OnStatusUpdateEvent));
                }
            }
            catch (Exception ex)
            {
               throw ex;
            }
        }

        /// <summary>
        /// Only PageModePrintArea is writable as a string. Any other index returns -1.
        /// </summary>
        public Int32 SetPropertyString(Int32 propIndex, String propertyString)
        {
            Int32 retVal = -1;
            Int32 rCode = 0;

            this.resultCode = (Int32)ErrorCode.Success;

            switch (propIndex)
            {
                case PIDXPtr_PageModePrintArea:
                    try
                    {
                        // Expects "X,Y,Width,Height", the same format GetPropertyString produces.
                        // Fewer than four parts or a non-number is caught by the generic handler,
                        // shown in a box, and returns -1.
                        String[] points = propertyString.Split(",".ToCharArray());
                        Rectangle area = new Rectangle(Convert.ToInt32(points[0]), Convert.ToInt32(points[1]), Convert.ToInt32(points[2]), Convert.ToInt32(points[3]));
                        objPosPrinter.PageModePrintArea = area;
                        retVal = (Int32)ErrorCode.Success;
                    }
                    catch (PosControlException objPOSException)
                    {
                        rCode = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
                        resultCode = rCode;
                        return retVal = rCode;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")                       
                        {
                            MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                default:
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Unlike Close, no exception is caught here. The reference is still cleared in finally,
        /// and Success is returned only when Close did not throw.
        /// </summary>
        public Int64 CloseService()
        {
            try
            {
                objPosPrinter.Close();
            }
            finally
            {
                objPosPrinter = null;
            }

            return (Int64)ErrorCode.Success;
        }

        public Int32 PageModePrint(Int32 Control)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PageModePrintControl Contr = getPageModePrintControl(Control);
                objPosPrinter.PageModePrint(Contr);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sets the same area as SetPropertyString with index PIDXPtr_PageModePrintArea, but from
        /// separate numbers and without returning a code.
        /// </summary>
        public void PageModePrintArea(Int32 xPos, Int32 yPos, Int32 Width, Int32 Height)
        {
            try
            {
                Rectangle printArea = new Rectangle(xPos, yPos, Width, Height);
                objPosPrinter.PageModePrintArea = printArea;
            }
            catch (PosControlException objPOSException)
            {
                this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Station, symbology and text position are cast directly to library enums. Height, Width
        /// and Alignment go through unchanged.
        /// </summary>
        public Int32 PrintBarCode(Int32 Station,
                                    String Data,
                                    Int32 Symbology,
                                    Int32 Height,
                                    Int32 Width,
                                    Int32 Alignment,
                                    Int32 TextPosition)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                BarCodeSymbology symbology;
                BarCodeTextPosition textPosition;
                station = getPrinterStation(Station);
                symbology = getCurrentSymbology(Symbology);
                textPosition = getBarTextPosition(TextPosition);
                objPosPrinter.PrintBarCode(station, Data, symbology,
                                             Height,
                                             Width,
                                             Alignment,
                                             textPosition);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 PrintBitmap(Int32 Station,
                                 String FileName,
                                 Int32 Width,
                                 Int32 Alignment)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                station = getPrinterStation(Station);
                objPosPrinter.PrintBitmap(station, FileName,
                                            Width,
                                            Alignment);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 PrintImmediate(Int32 Station, String Data)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                station = getPrinterStation(Station);
                objPosPrinter.PrintImmediate(station, Data);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                   MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// Replaces objPosPrinter unconditionally with the device registered under "PRINTMANAGER",
        /// without closing any previous instance. There is no try block, so any failure reaches the
        /// caller.
        /// </summary>
        public void PrintManagerEnable(String ServerName, string PortNo, Boolean PrintManagerEnabled)
        {
            objPosExplorer = new PosExplorer();

            DeviceInfo devInfo = objPosExplorer.GetDevice(DeviceType.PosPrinter, "PRINTMANAGER");

            objPosPrinter = (PosPrinter)objPosExplorer.CreateInstance(devInfo);
            objPosPrinter.Open();

            // These settings are applied through reflection, and only if the runtime printer type
            // has a property with that name. Otherwise they are silently skipped.
            System.Reflection.PropertyInfo prop = objPosPrinter.GetType().GetProperty("AsyncMode");
            if (prop != null)
                prop.SetValue(objPosPrinter, true, null);

            System.Reflection.PropertyInfo remotePortNoProperty = objPosPrinter.GetType().GetProperty("RemotePortNo");
            if (remotePortNoProperty != null)
                remotePortNoProperty.SetValue(objPosPrinter, PortNo, null);

            System.Reflection.PropertyInfo remoteServerNameProperty = objPosPrinter.GetType().GetProperty("RemoteServerName");
            if (remoteServerNameProperty != null)
                remoteServerNameProperty.SetValue(objPosPrinter, ServerName, null);

            System.Reflection.PropertyInfo printManagerEnabledProperty = objPosPrinter.GetType().GetProperty("PMEnabled");
            if (printManagerEnabledProperty != null)
            {
                if (PrintManagerEnabled == true)
                {
                    printManagerEnabledProperty.SetValue(objPosPrinter, true, null);
                }
                else
                {
                    printManagerEnabledProperty.SetValue(objPosPrinter, false, null);
                }
            }
        }

        public Int32 PrintNormal(Int32 Station, String Data)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                station = getPrinterStation(Station);
                objPosPrinter.PrintNormal(station, Data);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Sets the response to Clear both before and after notifying the application, so any
        /// response the application returns is discarded. It also reports the stored codes without
        /// translating this event's arguments.
        /// </summary>
        void co_OnErrorEvent(object source, DeviceErrorEventArgs e)
        {
            PosPrinter tempObj = (PosPrinter)source;
            e.ErrorResponse = ErrorResponse.Clear;

            objDisp.InvokeSOError(resultCode, resultCodeExtended, errorLocus, ref errorResponse);

            e.ErrorResponse = ErrorResponse.Clear;
        }

        /// <summary>
        /// Translates a device error event into integer codes by comparing enum names. resultCode
        /// or resultCodeExtended is updated as a side effect, depending on the branch.
        /// </summary>
        private void ErrorEventException(DeviceErrorEventArgs e, ref int ErrorCode, ref int ErrorCodeExtended, ref int ErrorLocus, ref int ErrorResponse)
        {
            // An extended error sets only the extended field. An unlisted extended value leaves
            // the incoming ErrorCodeExtended unchanged.
            if (e.ErrorCode.ToString().Trim().ToUpper() == "EXTENDED")
            {
                ErrorCode = Convert.ToInt32("114");
                if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("201").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("201");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("202").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("202");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("203").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("203");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("204").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("204");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("205").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("205");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("206").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("206");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("207").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("207");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("208").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("208");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("209").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("209");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("210").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("210");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("211").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("211");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("212").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("212");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("213").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("213");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("214").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("214");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("215").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("215");
                }
                else if (e.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("216").ToString())
                {
                    ErrorCodeExtended = Convert.ToInt32("216");
                }
                resultCodeExtended = ErrorCodeExtended;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "CLOSED")
            {
                ErrorCode = Convert.ToInt32("101");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "CLAIMED")
            {
                ErrorCode = Convert.ToInt32("102");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "NOTCLAIMED")
            {
                ErrorCode = Convert.ToInt32("103");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "NOSERVICE")
            {
                ErrorCode = Convert.ToInt32("104");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "DISABLED")
            {
                ErrorCode = Convert.ToInt32("105");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "ILLEGAL")
            {
                ErrorCode = Convert.ToInt32("106");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "NOHARDWARE")
            {
                ErrorCode = Convert.ToInt32("107");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "OFFLINE")
            {
                ErrorCode = Convert.ToInt32("108");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "SUCCESS")
            {
                ErrorCode = Convert.ToInt32("0");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "NOEXIST")
            {
                ErrorCode = Convert.ToInt32("109");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "EXISTS")
            {
                ErrorCode = Convert.ToInt32("110");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "FAILURE")
            {
                ErrorCode = Convert.ToInt32("111");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "TIMEOUT")
            {
                ErrorCode = Convert.ToInt32("112");
                resultCode = ErrorCode;
            }
            else if (e.ErrorCode.ToString().Trim().ToUpper() == "BUSY")
            {
                ErrorCode = Convert.ToInt32("113");
                resultCode = ErrorCode;
            }

            // Any locus other than output or input falls to the third value.
            switch (e.ErrorLocus.ToString().ToUpper())
            {
                case "OUTPUT":
                    ErrorLocus = Convert.ToInt32("1");
                    break;
                case "INPUT":
                    ErrorLocus = Convert.ToInt32("2");
                    break;
                default:
                    ErrorLocus = Convert.ToInt32("3");
                    break;
            }

            switch (e.ErrorResponse.ToString().ToUpper())
            {
                // RETRY maps to PIDX_BinaryConversion, which is 11. With CLEAR as 12 and the
                // default as 13, the responses form the sequence 11, 12, 13.
                case "RETRY":
                    ErrorResponse = PIDX_BinaryConversion;
                    break;
                case "CLEAR":
                    ErrorResponse = Convert.ToInt32("12");
                    break;
                case "CONTINUEINPUT":
                default:
                    ErrorResponse = Convert.ToInt32("13");
                    break;
            }

        }

        public Int32 PrintTwoNormal(Int32 Station,
                                    String Data1,
                                    String Data2)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;

                station = getPrinterStation(Station);

                objPosPrinter.PrintTwoNormal(station, Data1, Data2);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// Release runs before the timer is disposed. If Release throws, the timer is left running.
        /// </summary>
        public Int32 ReleaseDevice()
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.Release();
                if(objTimer !=null)
                {
                    objTimer.Dispose();
                }
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        public Int32 ReleaseDevice(Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.Release();
                if (objTimer != null)
                {
                    objTimer.Dispose();
                }
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// Rotation here is the Int32 parameter, which shadows the library enum name inside this
        /// method.
        /// </summary>
        public Int32 RotatePrint(Int32 Station, Int32 Rotation)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                PrintRotation rotation;
                station = getPrinterStation(Station);
                rotation = getPrintRotation(Rotation);
                objPosPrinter.RotatePrint(station, rotation);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 SetBitmap(Int32 BitmapNumber,
                                Int32 Station,
                                String FileName,
                                Int32 Width,
                                Int32 Alignment)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                station = getPrinterStation(Station);
                objPosPrinter.SetBitmap(BitmapNumber,
                                          station,
                                          FileName,
                                          Width,
                                          Alignment);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Location is cast directly to PrinterLogoLocation without a range check.
        /// </summary>
        public Int32 SetLogo(Int32 Location,
                                String Data)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterLogoLocation logoLocation;
                logoLocation = getLocation(Location);
                objPosPrinter.SetLogo(logoLocation, Data);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        private PrinterLogoLocation getLocation(Int32 Location)
        {
            return (PrinterLogoLocation)Location;
        }

        /// <summary>
        /// Station and Control are cast directly. Opening and closing a transaction both go through
        /// this one call, with different Control values.
        /// </summary>
        public Int32 TransactionPrint(Int32 Station,
                                        Int32 Control)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                PrinterTransactionControl transactionControl;
                station = getPrinterStation(Station);
                transactionControl = getTransactionControl(Control);
                objPosPrinter.TransactionPrint(station, transactionControl);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 ValidateData(Int32 Station,
                                    String Data)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterStation station;
                station = getPrinterStation(Station);
                objPosPrinter.ValidateData(station, Data);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        public Int32 ChangePrintSide(Int32 Side)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                PrinterSide side;
                side = getPrinterSide(Side);
                objPosPrinter.ChangePrintSide(side);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// statisticsBuffer is ignored. All statistics are reset.
        /// </summary>
        public Int32 ResetStatistics(String statisticsBuffer)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.ResetStatistics();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 ResetStatistics(String statisticsBuffer, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.ResetStatistics();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// The retrieved statistics are not returned. The caller gets only a result code.
        /// </summary>
        public Int32 RetrieveStatistics(String statisticsBuffer)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.RetrieveStatistics();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 RetrieveStatistics(String statisticsBuffer, Int32 pRc)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.RetrieveStatistics();
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// StatisticsBuffer is ignored. Every category is updated with an empty object as the
        /// value.
        /// </summary>
        public Int32 UpdateStatistics(String StatisticsBuffer)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                Object statisticsObject = new Object();
                StatisticCategories statisticsCategory = StatisticCategories.All;
                objPosPrinter.UpdateStatistics(statisticsCategory, statisticsObject);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 UpdateStatistics(String StatisticsBuffer, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                Object statisticsObject = new Object();
                StatisticCategories statisticsCategory = StatisticCategories.All;
                objPosPrinter.UpdateStatistics(statisticsCategory, statisticsObject);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        public Int32 UpdateFirmware(String FirmwareFileName)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.UpdateFirmware(FirmwareFileName);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return retVal;
        }

        public Int32 UpdateFirmware(String FirmwareFileName, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.UpdateFirmware(FirmwareFileName);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// pResult is passed by value and never written, so the comparison outcome does not reach
        /// the caller.
        /// </summary>
        public Int32 CompareFirmwareVersion(String FirmwareFileName, Int32 pResult)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.CompareFirmwareVersion(FirmwareFileName);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        public Int32 CompareFirmwareVersion(String FirmwareFileName, Int32 pResult, Int32 pRC)
        {
            Int32 retVal = (Int32)ErrorCode.Success;
            try
            {
                objPosPrinter.CompareFirmwareVersion(FirmwareFileName);
            }
            catch (PosControlException objPOSException)
            {
                retVal = this.RaiseException(objPOSException, ref resultCode, ref resultCodeExtended);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Exception has been thrown by the target of an invocation.")
                {
                    MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)", "POS Printer Service",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), "POS Printer Service",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return retVal;
        }

        /// <summary>
        /// Not supported through this wrapper. It always fails with Illegal.
        /// </summary>
        public Int32 PrintMemoryBitmap(Int32 Station, String Data, Int32 Type, Int32 Width, Int32 Alignment)
        {
            this.resultCode = (Int32)ErrorCode.Illegal;
            return resultCode;
        }

        #region private
        /// <summary>
        /// The private get helpers below are plain enum casts. The numbers the caller passes must
        /// equal the library enum values.
        /// </summary>
        private HealthCheckLevel getHealthCheckLevel(Int32 Level)
        {
            return (HealthCheckLevel)Level;
        }

        private PageModePrintControl getPageModePrintControl(Int32 Control)
        {
            return (PageModePrintControl)Control;
        }

        private PrinterStation getPrinterStation(Int32 Station)
        {
            return (PrinterStation)Station;
        }

        private PrintRotation getPrintRotation(Int32 Rotation)
        {
            return (PrintRotation)Rotation;
        }

        private PrinterTransactionControl getTransactionControl(Int32 Control)
        {
            return (PrinterTransactionControl)Control;
        }

        private BarCodeSymbology getCurrentSymbology(Int32 Symbology)
        {
            return (BarCodeSymbology)Symbology;
        }

        private BarCodeTextPosition getBarTextPosition(Int32 TextPosition)
        {
            return (BarCodeTextPosition)TextPosition;
        }

        private PageModePrintDirection getPrintDirection(Int32 printDirection)
        {
            return (PageModePrintDirection)printDirection;
        }

        private PrinterSide getPrinterSide(Int32 Side)
        {
            return (PrinterSide)Side;
        }

        /// <summary>
        /// Maps an exception's ErrorCode name to its numeric code and stores it in the ref
        /// parameters. The parameters alias the fields of the same names at every call site.
        /// </summary>
        private Int32 RaiseException(PosControlException objPOSException, ref Int32 resultCode, ref Int32 resultCodeExtended)
        {
            Int32 retVal = (Int32)ErrorCode.Success;

            switch (objPOSException.ErrorCode.ToString().Trim().ToUpper())
            {
                case "CLOSED":
                    resultCode = (Int32)ErrorCode.Closed;
                    return retVal = (Int32)ErrorCode.Closed;
                case "CLAIMED":
                    resultCode = (Int32)ErrorCode.Claimed;
                    return retVal = (Int32)ErrorCode.Claimed;
                case "NOTCLAIMED":
                    resultCode = (Int32)ErrorCode.NotClaimed;
                    return retVal = (Int32)ErrorCode.NotClaimed;
                case "NOSERVICE":
                    resultCode = (Int32)ErrorCode.NoService;
                    return retVal = (Int32)ErrorCode.NoService;
                case "DISABLED":
                    resultCode = (Int32)ErrorCode.Disabled;
                    return retVal = (Int32)ErrorCode.Disabled;
                case "ILLEGAL":
                    resultCode = (Int32)ErrorCode.Illegal;
                    return retVal = (Int32)ErrorCode.Illegal;
                case "NOHARDWARE":
                    resultCode = (Int32)ErrorCode.NoHardware;
                    return retVal = (Int32)ErrorCode.NoHardware;
                case "OFFLINE":
                    resultCode = (Int32)ErrorCode.Offline;
                    return retVal = (Int32)ErrorCode.Offline;
                case "SUCCESS":
                    resultCode = (Int32)ErrorCode.Success;
                    return retVal = (Int32)ErrorCode.Success;
                case "NOEXIST":
                    resultCode = (Int32)ErrorCode.NoExist;
                    return retVal = (Int32)ErrorCode.NoExist;
                case "EXISTS":
                    resultCode = (Int32)ErrorCode.Exists;
                    return retVal = (Int32)ErrorCode.Exists;
                case "FAILURE":
                    resultCode = (Int32)ErrorCode.Failure;
                    return retVal = (Int32)ErrorCode.Failure;
                case "TIMEOUT":
                    resultCode = (Int32)ErrorCode.Timeout;
                    return retVal = (Int32)ErrorCode.Timeout;
                case "BUSY":
                    resultCode = (Int32)ErrorCode.Busy;
                    return retVal = (Int32)ErrorCode.Busy;
                // For an extended error, resultCode holds Extended and the returned value is the
                // extended code. An extended code that is not listed returns 0, which equals
                // Success, and also stores 0 as the extended result.
                case "EXTENDED":
                    resultCode = (Int32)ErrorCode.Extended;
                    if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("201").ToString())
                    {
                        retVal = Convert.ToInt32("201");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("202").ToString())
                    {
                        retVal = Convert.ToInt32("202");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("203").ToString())
                    {
                        retVal = Convert.ToInt32("203");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("204").ToString())
                    {
                        retVal = Convert.ToInt32("204");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("205").ToString())
                    {
                        retVal = Convert.ToInt32("205");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("206").ToString())
                    {
                        retVal = Convert.ToInt32("206");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("207").ToString())
                    {
                        retVal = Convert.ToInt32("207");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("208").ToString())
                    {
                        retVal = Convert.ToInt32("208");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("209").ToString())
                    {
                        retVal = Convert.ToInt32("209");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("210").ToString())
                    {
                        retVal = Convert.ToInt32("210");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("211").ToString())
                    {
                        retVal = Convert.ToInt32("211");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("212").ToString())
                    {
                        retVal = Convert.ToInt32("212");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("213").ToString())
                    {
                        retVal = Convert.ToInt32("213");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("214").ToString())
                    {
                        retVal = Convert.ToInt32("214");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("215").ToString())
                    {
                        retVal = Convert.ToInt32("215");
                    }
                    else if (objPOSException.ErrorCodeExtended.ToString().Trim().ToUpper() == Convert.ToInt32("216").ToString())
                    {
                        retVal = Convert.ToInt32("216");
                    }
                    resultCodeExtended = retVal;
                    return retVal;
                // An unrecognised code returns Illegal but leaves resultCode unchanged. The
                // message expression on the next line has no effect.
                default:
                    objPOSException.Message.ToString().Trim().ToUpper();
                    return retVal = (Int32)ErrorCode.Illegal;
            }
        }
        #endregion

        /// <summary>
        /// Handler attached by OpenService. It traces the event, translates it into the stored
        /// codes, lets the application choose a response through errorResponse, and writes that
        /// number back as the device's ErrorResponse.
        /// </summary>
        void objPosPrinter_ErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Error Event");

            this.ErrorEventException(e, ref this.resultCode, ref this.resultCodeExtended, ref this.errorLocus, ref this.errorResponse);

            objDisp.InvokeSOError(this.resultCode, this.resultCodeExtended, this.errorLocus, ref this.errorResponse);
            // The integer set by the application is cast straight to ErrorResponse, so it must be
            // a value the library enum defines.
            e.ErrorResponse = (ErrorResponse)errorResponse;
        }
    }
}
