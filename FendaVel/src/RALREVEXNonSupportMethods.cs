/*
 * Shows a fixed dialog of buttons, and each button calls one POS for .NET PosPrinter method with
 * hard-coded arguments on a printer object passed in by the caller. Every handler works the same
 * way: it makes the call inside try, sends a PosControlException to RaiseException, and shows any
 * other exception either as a checklist of likely setup problems or as its own message.
 * RaiseException turns an error code name, or failing that the exact message text, into a short
 * message box. The printer object is the only state the handlers share, and the form never opens,
 * claims, enables or closes it, so the caller must have it ready before any button is pressed.
 * ViewProperties reads a long run of printer properties and capability lists into one
 * CRLF-separated text report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Microsoft.PointOfService;

namespace FendaVel
{
	/// <summary>
	/// RALREVEXNonSupportMethods - Non supported methods available in the printer
	/// will be called from here.
	/// </summary>
	public class RALREVEXNonSupportMethods : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds all eleven buttons. Each button is placed at a fixed pixel position inside it by
		/// the designer code, so adding a button means choosing a free position there by hand.
		/// </summary>
		private System.Windows.Forms.GroupBox gprProperties;
		private System.Windows.Forms.Button btnPrintTwoNormal;
		private System.Windows.Forms.Button btnResetStatistics;
		private System.Windows.Forms.Button btnBeginRemoval;
		/// <summary>
		/// The designer code sets Visible to false, so this button and its statistics handler can
		/// only be reached if something makes it visible at run time.
		/// </summary>
		private System.Windows.Forms.Button btnRetrieveStatistics;
		private System.Windows.Forms.Button btnUpdateStatistics;
		private System.Windows.Forms.Button btnEndInsertion;
		private System.Windows.Forms.Button btnBeginInsertion;
		private System.Windows.Forms.Button btnChangePrintSide;
		private System.Windows.Forms.Button btnEndRemoval;
		/// <summary>
		/// Its Click runs btnUpdatefirmware_Click, with a lower-case f, which is the handler that
		/// calls UpdateFirmware. The similarly named btnUpdateFirmware_Click further down is a
		/// different method.
		/// </summary>
		private System.Windows.Forms.Button btnUpdatefirmware;
		/// <summary>
		/// Designer component container that Dispose releases when it is not null.
		/// InitializeComponent never assigns it, so it stays null for this form.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This button is captioned drawRuledLine, and its Click event is wired to
		/// btndrawRuledLine_Click, which calls DrawRuledLine.
		/// </summary>
		private System.Windows.Forms.Button btnComparefirmware;

		/// <summary>
		/// The printer every handler and ViewProperties act on. It is null when the form is built
		/// with the parameterless constructor. This form only calls methods and reads properties on
		/// it; any open, claim or enable step belongs to the caller.
		/// </summary>
		private PosPrinter objPOSPrinter=null;

		/// <summary>
		/// Creates the controls first and then keeps the caller's PosPrinter reference, so every
		/// call made from this dialog acts on the same object the caller holds.
		/// </summary>
		public RALREVEXNonSupportMethods(PosPrinter objPOSPrinter)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			this.objPOSPrinter=objPOSPrinter;
		}
		/// <summary>
		/// Leaves objPOSPrinter null. A button press then throws NullReferenceException, which is
		/// not a PosControlException, so the handler's generic branch shows that exception's own
		/// message.
		/// </summary>
		public RALREVEXNonSupportMethods()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit Dispose (disposing true), not on
			// the finalizer path, where other managed objects may already be gone.
			if( disposing )
			{
				// components is never assigned in InitializeComponent, so this null check is what
				// keeps Dispose from dereferencing null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Base Form disposal runs on both paths and releases the window handle and the child
			// controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALREVEXNonSupportMethods));
			this.gprProperties = new System.Windows.Forms.GroupBox();
			this.btnComparefirmware = new System.Windows.Forms.Button();
			this.btnUpdatefirmware = new System.Windows.Forms.Button();
			this.btnEndRemoval = new System.Windows.Forms.Button();
			this.btnChangePrintSide = new System.Windows.Forms.Button();
			this.btnBeginInsertion = new System.Windows.Forms.Button();
			this.btnEndInsertion = new System.Windows.Forms.Button();
			this.btnUpdateStatistics = new System.Windows.Forms.Button();
			this.btnRetrieveStatistics = new System.Windows.Forms.Button();
			this.btnBeginRemoval = new System.Windows.Forms.Button();
			this.btnResetStatistics = new System.Windows.Forms.Button();
			this.btnPrintTwoNormal = new System.Windows.Forms.Button();
			this.gprProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// gprProperties
			// 
			this.gprProperties.Controls.Add(this.btnComparefirmware);
			this.gprProperties.Controls.Add(this.btnUpdatefirmware);
			this.gprProperties.Controls.Add(this.btnEndRemoval);
			this.gprProperties.Controls.Add(this.btnChangePrintSide);
			this.gprProperties.Controls.Add(this.btnBeginInsertion);
			this.gprProperties.Controls.Add(this.btnEndInsertion);
			this.gprProperties.Controls.Add(this.btnUpdateStatistics);
			this.gprProperties.Controls.Add(this.btnRetrieveStatistics);
			this.gprProperties.Controls.Add(this.btnBeginRemoval);
			this.gprProperties.Controls.Add(this.btnResetStatistics);
			this.gprProperties.Controls.Add(this.btnPrintTwoNormal);
			this.gprProperties.Location = new System.Drawing.Point(4, 0);
			this.gprProperties.Name = "gprProperties";
			this.gprProperties.Size = new System.Drawing.Size(454, 268);
			this.gprProperties.TabIndex = 10;
			this.gprProperties.TabStop = false;
			this.gprProperties.Text = "Non Supported Methods";
			// 
			// btnComparefirmware
			// 
			this.btnComparefirmware.Location = new System.Drawing.Point(307, 102);
			this.btnComparefirmware.Name = "btnComparefirmware";
			this.btnComparefirmware.Size = new System.Drawing.Size(135, 26);
			this.btnComparefirmware.TabIndex = 27;
			this.btnComparefirmware.Text = "drawRuledLine";
			this.btnComparefirmware.Click += new System.EventHandler(this.btndrawRuledLine_Click);
			// 
			// btnUpdatefirmware
			// 
			this.btnUpdatefirmware.Location = new System.Drawing.Point(307, 65);
			this.btnUpdatefirmware.Name = "btnUpdatefirmware";
			this.btnUpdatefirmware.Size = new System.Drawing.Size(135, 26);
			this.btnUpdatefirmware.TabIndex = 26;
			this.btnUpdatefirmware.Text = "UpdateFirmware";
			this.btnUpdatefirmware.Click += new System.EventHandler(this.btnUpdatefirmware_Click);
			// 
			// btnEndRemoval
			// 
			this.btnEndRemoval.Location = new System.Drawing.Point(163, 138);
			this.btnEndRemoval.Name = "btnEndRemoval";
			this.btnEndRemoval.Size = new System.Drawing.Size(135, 27);
			this.btnEndRemoval.TabIndex = 25;
			this.btnEndRemoval.Text = "EndRemoval";
			this.btnEndRemoval.Click += new System.EventHandler(this.btnEndRemoval_Click);
			// 
			// btnChangePrintSide
			// 
			this.btnChangePrintSide.Location = new System.Drawing.Point(307, 28);
			this.btnChangePrintSide.Name = "btnChangePrintSide";
			this.btnChangePrintSide.Size = new System.Drawing.Size(135, 26);
			this.btnChangePrintSide.TabIndex = 24;
			this.btnChangePrintSide.Text = "ChangePrintSide";
			this.btnChangePrintSide.Click += new System.EventHandler(this.btnChangePrintSide_Click);
			// 
			// btnBeginInsertion
			// 
			this.btnBeginInsertion.Location = new System.Drawing.Point(163, 28);
			this.btnBeginInsertion.Name = "btnBeginInsertion";
			this.btnBeginInsertion.Size = new System.Drawing.Size(135, 26);
			this.btnBeginInsertion.TabIndex = 23;
			this.btnBeginInsertion.Text = "BeginInsertion";
			this.btnBeginInsertion.Click += new System.EventHandler(this.btnBeginInsertion_Click);
			// 
			// btnEndInsertion
			// 
			this.btnEndInsertion.Location = new System.Drawing.Point(163, 65);
			this.btnEndInsertion.Name = "btnEndInsertion";
			this.btnEndInsertion.Size = new System.Drawing.Size(135, 26);
			this.btnEndInsertion.TabIndex = 22;
			this.btnEndInsertion.Text = "EndInsertion";
			this.btnEndInsertion.Click += new System.EventHandler(this.btnEndInsertion_Click);
			// 
			// btnUpdateStatistics
			// 
			this.btnUpdateStatistics.Location = new System.Drawing.Point(19, 65);
			this.btnUpdateStatistics.Name = "btnUpdateStatistics";
			this.btnUpdateStatistics.Size = new System.Drawing.Size(135, 26);
			this.btnUpdateStatistics.TabIndex = 20;
			this.btnUpdateStatistics.Text = "UpdateStatistics";
			this.btnUpdateStatistics.Click += new System.EventHandler(this.btnUpdateStatistics_Click);
			// 
			// btnRetrieveStatistics
			// 
			this.btnRetrieveStatistics.Location = new System.Drawing.Point(19, 138);
			this.btnRetrieveStatistics.Name = "btnRetrieveStatistics";
			this.btnRetrieveStatistics.Size = new System.Drawing.Size(135, 27);
			this.btnRetrieveStatistics.TabIndex = 19;
			this.btnRetrieveStatistics.Text = "RetrieveStatistics";
			this.btnRetrieveStatistics.Visible = false;
			this.btnRetrieveStatistics.Click += new System.EventHandler(this.btnRetrieveStatistics_Click);
			// 
			// btnBeginRemoval
			// 
			this.btnBeginRemoval.Location = new System.Drawing.Point(163, 102);
			this.btnBeginRemoval.Name = "btnBeginRemoval";
			this.btnBeginRemoval.Size = new System.Drawing.Size(135, 26);
			this.btnBeginRemoval.TabIndex = 18;
			this.btnBeginRemoval.Text = "BeginRemoval";
			this.btnBeginRemoval.Click += new System.EventHandler(this.btnBeginRemoval_Click);
			// 
			// btnResetStatistics
			// 
			this.btnResetStatistics.Location = new System.Drawing.Point(19, 102);
			this.btnResetStatistics.Name = "btnResetStatistics";
			this.btnResetStatistics.Size = new System.Drawing.Size(135, 26);
			this.btnResetStatistics.TabIndex = 17;
			this.btnResetStatistics.Text = "ResetStatistics";
			this.btnResetStatistics.Click += new System.EventHandler(this.btnResetStatistics_Click);
			// 
			// btnPrintTwoNormal
			// 
			this.btnPrintTwoNormal.Location = new System.Drawing.Point(19, 28);
			this.btnPrintTwoNormal.Name = "btnPrintTwoNormal";
			this.btnPrintTwoNormal.Size = new System.Drawing.Size(135, 26);
			this.btnPrintTwoNormal.TabIndex = 14;
			this.btnPrintTwoNormal.Text = "PrintTwoNormal";
			this.btnPrintTwoNormal.Click += new System.EventHandler(this.btnPrintTwoNormal_Click);
			// 
			// RALREVEXNonSupportMethods
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(628, 387);
			this.Controls.Add(this.gprProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RALREVEXNonSupportMethods";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Fabrikam OPOS - Non Supported Methods";
			this.Load += new System.EventHandler(this.RALREVEXSetProperties_Load);
			this.gprProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private void SetProperties_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Attached to the form's Load event in InitializeComponent, but it does nothing, so no
		/// printer state is read or changed when the dialog opens.
		/// </summary>
		private void RALREVEXSetProperties_Load(object sender, System.EventArgs e)
		{

		}
		
		/// <summary>
		/// This creates a dialog based on the exception thrown by the POS.NET control.
		/// Based on the code, message will be given. The below codes available in the
		/// POS.NET 1.4 specifications. For other exceptions, actual exception message
		/// will be displayed.
		/// </summary>
		/// <param name="objExcep">POS.NET control exception</param>
		private void RaiseException(PosControlException objExcep)  
		{
			// The switch key is the name of the ErrorCode enum value, trimmed and upper-cased, so
			// a case fires only when that capitalised name equals its label. For example,
			// ErrorCode.Busy becomes "BUSY" and shows Printer Busy, and ErrorCode.NotClaimed
			// becomes "NOTCLAIMED".
			switch (objExcep.ErrorCode.ToString().Trim().ToUpper())
			{
				case "EXTENEDERRORBADFORMAT":
					MessageBox.Show("Bad Format","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "BUSY":
					MessageBox.Show("Printer Busy","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "CLAIMED":
					MessageBox.Show("Printer already claimed","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "CLOSED":
					MessageBox.Show("Printer closed","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORCOVEROPEN":
					MessageBox.Show(" Printer Cover open","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "DISABLED":
					MessageBox.Show("Printer not enabled","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXISTS":
					MessageBox.Show("Specified value already exists","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "FAILURE":
					MessageBox.Show("Printer can't perform requested operation","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "NOEXIST":
					MessageBox.Show("Specified value/file doesn't exist","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "NOHARDWARE":
					MessageBox.Show("Printer not connected","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "NOSERVICE":
					MessageBox.Show("Check Configuration","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "NOTCLAIMED":
					MessageBox.Show("Printer not claimed","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "OFFLINE":
					MessageBox.Show("Printer offline","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "SUCCESS":
					MessageBox.Show("Success","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORJRNCARTRIDGEEMPTY":
					MessageBox.Show("Cartridge empty","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORJRNCARTRIDGEREMOVED":
					MessageBox.Show("No Cartridge","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORJRNEMPTY":
					MessageBox.Show("Out of Paper","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORJRNHEADCLEANING":
					MessageBox.Show("Head cleaning in progress","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORRECCARTRIDGEEMPTY":
					MessageBox.Show("Cartridge empty","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORRECCARTRIDGEREMOVED":
					MessageBox.Show("No Cartridge","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORRECEMPTY":
					MessageBox.Show(" Out of Paper","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				case "EXTENEDERRORRECHEADCLEANING":
					MessageBox.Show("Head cleaning in progress","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					break;
				// A code whose capitalised name has no label here, such as ErrorCode.Illegal (key
				// "ILLEGAL") or ErrorCode.Timeout, falls through to a comparison on the message
				// text instead.
				default:
					// The message is trimmed and upper-cased, and each literal below is
					// upper-cased as well. The comparison therefore ignores letter case and outer
					// spaces, but it still needs the whole sentence, punctuation included, to
					// match exactly.
					string exceptionMsg=objExcep.Message.ToString().Trim().ToUpper();
					// A message with one extra word or a missing full stop no longer matches this
					// or any of the following sentences and drops to the final else.
					if (exceptionMsg=="The station specified by the PageModeStation property is not currently in page mode.".ToUpper())
					{
						MessageBox.Show("Set page mode","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);						
					}
					else if (exceptionMsg=="PageModePrintArea must be set to a valid value before this action can be performed.".ToUpper())
					{
						MessageBox.Show("Set page mode print area","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);						
					}
					else if(exceptionMsg=="The PageModeStation property must be set to a valid printer station before this method can be called.".ToUpper())
					{
						MessageBox.Show("Set page mode Station","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);						
					}
					else if (exceptionMsg=="An attempt was made to perform an illegal or unsupported operation with the device, or an invalid parameter value was used.".ToUpper())
					{
						MessageBox.Show("Illegal Operation","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);						
					}
					else if (exceptionMsg=="An invalid property value was specified.".ToUpper())
					{
						MessageBox.Show("Invalid property value","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);						
					}
					else if (exceptionMsg=="An invalid parameter value was specified.".ToUpper())
					{
						MessageBox.Show("Invalid parameter value","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);						
					}
					else					
					{
						// An unrecognised message is shown unchanged, in its original casing, not
						// in the upper-cased copy used for matching.
						MessageBox.Show(objExcep.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,
							MessageBoxIcon.Error);				
					}
					break;
			}
		}

		/// <summary>
		/// This method returns the StringBuilder which will contain all the UPOS properties
		/// and values.
		/// </summary>
		/// <returns>UPOS properties + Values</returns>
		private StringBuilder ViewProperties()
		{
			// The catch only rethrows. If any getter below throws, building stops, no partial
			// report is returned, and the caller receives the exception.
			try
			{
				StringBuilder sbProp=new StringBuilder();
				// Holds the BinaryConversion label written near the end of the report. It stays
				// empty when a legacy control object reports a conversion other than Nibble or
				// Decimal, so that entry then shows nothing after the equals sign.
				string StatusNotify="";
				string str1="";
				System.Version ver1=new System.Version();
				// Only a control that implements ILegacyControlObject exposes BinaryConversion;
				// any other printer object is reported as None.
				if (objPOSPrinter is ILegacyControlObject) 
				{
					if (((ILegacyControlObject)objPOSPrinter).BinaryConversion == BinaryConversion.Nibble) 
					{
						StatusNotify="Nibble";
					}
					else if(((ILegacyControlObject)objPOSPrinter).BinaryConversion == BinaryConversion.Decimal)
					{
						StatusNotify="Decimal";
					}
					str1=((ILegacyControlObject)objPOSPrinter).ControlObjectDescription;
					ver1=((ILegacyControlObject)objPOSPrinter).ControlObjectVersion;
				}
				else
				{
					StatusNotify="None";
				}
				// Each entry is written as Name=value followed by CRLF. Values come from ToString
				// on each getter, so enums appear by member name and booleans as True or False.
				sbProp.Append("UPOS Properties:");
				sbProp.Append("\r\n");
				sbProp.Append("================");
				sbProp.Append("\r\n");
				// Every getter is read directly on the printer in this order. To add an entry,
				// append another Name=value pair and a CRLF, and keep the order if anything reads
				// the report by position.
				sbProp.Append("AsyncMode=").Append(objPOSPrinter.AsyncMode.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapCharacterSet=").Append(objPOSPrinter.CapCharacterSet.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapCompareFirmwareVersion=").Append(objPOSPrinter.CapCompareFirmwareVersion.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapConcurrentJrnRec=").Append(objPOSPrinter.CapConcurrentJrnRec.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapConcurrentRecSlp=").Append(objPOSPrinter.CapConcurrentRecSlp.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapConcurrentJrnSlp=").Append(objPOSPrinter.CapConcurrentJrnSlp.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapConcurrentPageMode=").Append(objPOSPrinter.CapConcurrentPageMode.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapCoverSensor=").Append(objPOSPrinter.CapCoverSensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrn2Color=").Append(objPOSPrinter.CapJrn2Color.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnBold=").Append(objPOSPrinter.CapJrnBold.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnCartridgeSensor=").Append(objPOSPrinter.CapJrnCartridgeSensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnColor=").Append(objPOSPrinter.CapJrnColor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnDHigh=").Append(objPOSPrinter.CapJrnDHigh.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnDWide=").Append(objPOSPrinter.CapJrnDWide.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnDWideDHigh=").Append(objPOSPrinter.CapJrnDWideDHigh.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnEmptySensor=").Append(objPOSPrinter.CapJrnEmptySensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnItalic=").Append(objPOSPrinter.CapJrnItalic.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnNearEndSensor=").Append(objPOSPrinter.CapJrnNearEndSensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnPresent=").Append(objPOSPrinter.CapJrnPresent.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapJrnUnderline=").Append(objPOSPrinter.CapJrnUnderline.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapMapCharacterSet=").Append(objPOSPrinter.CapMapCharacterSet.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapPowerReporting=").Append(objPOSPrinter.CapPowerReporting.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecPresent=").Append(objPOSPrinter.CapRecPresent.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRec2Color=").Append(objPOSPrinter.CapRec2Color.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecBarCode=").Append(objPOSPrinter.CapRecBarCode.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecBitmap=").Append(objPOSPrinter.CapRecBitmap.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecBold=").Append(objPOSPrinter.CapRecBold.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecCartridgeSensor=").Append(objPOSPrinter.CapRecCartridgeSensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecColor=").Append(objPOSPrinter.CapRecColor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecDHigh=").Append(objPOSPrinter.CapRecDHigh.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecDWide=").Append(objPOSPrinter.CapRecDWide.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecDWideDHigh=").Append(objPOSPrinter.CapRecDWideDHigh.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecEmptySensor=").Append(objPOSPrinter.CapRecEmptySensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecItalic=").Append(objPOSPrinter.CapRecItalic.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecLeft90=").Append(objPOSPrinter.CapRecLeft90.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecRight90=").Append(objPOSPrinter.CapRecRight90.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecRotate180=").Append(objPOSPrinter.CapRecRotate180.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecNearEndSensor=").Append(objPOSPrinter.CapRecNearEndSensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecStamp=").Append(objPOSPrinter.CapRecStamp.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecUnderline=").Append(objPOSPrinter.CapRecUnderline.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecRuledLine=").Append(objPOSPrinter.CapRecRuledLine.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlp2Color=").Append(objPOSPrinter.CapSlp2Color.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpBarCode=").Append(objPOSPrinter.CapSlpBarCode.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpBitmap=").Append(objPOSPrinter.CapSlpBitmap.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpBold=").Append(objPOSPrinter.CapSlpBold.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpBothSidesPrint=").Append(objPOSPrinter.CapSlpBothSidesPrint.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpCartridgeSensor=").Append(objPOSPrinter.CapSlpCartridgeSensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpColor=").Append(objPOSPrinter.CapSlpColor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpDHigh=").Append(objPOSPrinter.CapSlpDHigh.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpDWide=").Append(objPOSPrinter.CapSlpDWide.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpDWideDHigh=").Append(objPOSPrinter.CapSlpDWideDHigh.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpEmptySensor=").Append(objPOSPrinter.CapSlpEmptySensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpFullSlip=").Append(objPOSPrinter.CapSlpFullSlip.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpItalic=").Append(objPOSPrinter.CapSlpItalic.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpLeft90=").Append(objPOSPrinter.CapSlpLeft90.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpNearEndSensor=").Append(objPOSPrinter.CapSlpNearEndSensor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpPageMode=").Append(objPOSPrinter.CapSlpPageMode.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpPresent=").Append(objPOSPrinter.CapSlpPresent.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpRight90=").Append(objPOSPrinter.CapSlpRight90.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpRotate180=").Append(objPOSPrinter.CapSlpRotate180.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpUnderline=").Append(objPOSPrinter.CapSlpUnderline.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapSlpRuledLine=").Append(objPOSPrinter.CapSlpRuledLine.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapStatisticsReporting=").Append(objPOSPrinter.CapStatisticsReporting.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapTransaction=").Append(objPOSPrinter.CapTransaction.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapUpdateFirmware=").Append(objPOSPrinter.CapUpdateFirmware.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapUpdateStatistics=").Append(objPOSPrinter.CapUpdateStatistics.ToString());
				sbProp.Append("\r\n");
				// From CartridgeNotify to PhysicalDeviceDescription the entries describe device
				// state and identity rather than Cap capabilities.
				sbProp.Append("CartridgeNotify=").Append(objPOSPrinter.CartridgeNotify.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CheckHealthText=").Append(objPOSPrinter.CheckHealthText.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("Claimed=").Append(objPOSPrinter.Claimed.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("State=").Append(objPOSPrinter.State.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("Compatibility=").Append(objPOSPrinter.Compatibility.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("DeviceDescription=").Append(objPOSPrinter.DeviceDescription.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("DeviceEnabled=").Append(objPOSPrinter.DeviceEnabled.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("ErrorLevel=").Append(objPOSPrinter.ErrorLevel.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("ErrorStation=").Append(objPOSPrinter.ErrorStation.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("ErrorString=").Append(objPOSPrinter.ErrorString.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("FlagWhenIdle=").Append(objPOSPrinter.FlagWhenIdle.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("FreezeEvents=").Append(objPOSPrinter.FreezeEvents.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("MapCharacterSet=").Append(objPOSPrinter.MapCharacterSet.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("MapMode=").Append(objPOSPrinter.MapMode.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("OutputId=").Append(objPOSPrinter.OutputId.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PageModeArea=").Append(objPOSPrinter.PageModeArea.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PageModeDescriptor=").Append(objPOSPrinter.PageModeDescriptor.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PageModeHorizontalPosition=").Append(objPOSPrinter.PageModeHorizontalPosition.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PageModePrintArea=").Append(objPOSPrinter.PageModePrintArea.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PageModePrintDirection=").Append(objPOSPrinter.PageModePrintDirection.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PageModeStation=").Append(objPOSPrinter.PageModeStation.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PageModeVerticalPosition=").Append(objPOSPrinter.PageModeVerticalPosition.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PowerNotify=").Append(objPOSPrinter.PowerNotify.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PowerState=").Append(objPOSPrinter.PowerState.ToString());
				sbProp.Append("\r\n");
				// From this entry on, several labels have a space before the equals sign, so code
				// that splits the report on "=" must trim the names it gets.
				sbProp.Append("RotateSpecial =").Append(objPOSPrinter.RotateSpecial.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecMarkFeed =").Append(objPOSPrinter.CapRecMarkFeed.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecPageMode =").Append(objPOSPrinter.CapRecPageMode.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CapRecPaperCut =").Append(objPOSPrinter.CapRecPaperCut.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("BinaryConversion =").Append(StatusNotify.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("ControlObjectDescription =").Append("Test Application");
				sbProp.Append("\r\n");
				sbProp.Append("ControlObjectVersion =").Append("1.14.1");
				sbProp.Append("\r\n");
				sbProp.Append("ServiceObjectDescription =").Append(objPOSPrinter.ServiceObjectDescription.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("ServiceObjectVersion =").Append(objPOSPrinter.ServiceObjectVersion.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PhysicalDeviceName =").Append(objPOSPrinter.DeviceName.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("PhysicalDeviceDescription =").Append(objPOSPrinter.DeviceDescription.ToString());
				sbProp.Append("\r\n");
				// A second CRLF leaves a blank line between the identity entries above and the
				// per-station state entries that follow.
				sbProp.Append("\r\n");

				// These entries read current journal and receipt state values such as cartridge
				// state, paper status and line metrics.
				sbProp.Append("CharacterSet=").Append(objPOSPrinter.CharacterSet.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("CoverOpen=").Append(objPOSPrinter.CoverOpen.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnCartridgeState=").Append(objPOSPrinter.JrnCartridgeState.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnCurrentCartridge=").Append(objPOSPrinter.JrnCurrentCartridge.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnEmpty=").Append(objPOSPrinter.JrnEmpty.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnLetterQuality=").Append(objPOSPrinter.JrnLetterQuality.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnLineChars=").Append(objPOSPrinter.JrnLineChars.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnLineHeight=").Append(objPOSPrinter.JrnLineHeight.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnLineSpacing=").Append(objPOSPrinter.JrnLineSpacing.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnLineWidth=").Append(objPOSPrinter.JrnLineWidth.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("JrnNearEnd=").Append(objPOSPrinter.JrnNearEnd.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecCartridgeState=").Append(objPOSPrinter.RecCartridgeState.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecCurrentCartridge=").Append(objPOSPrinter.RecCurrentCartridge.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecEmpty=").Append(objPOSPrinter.RecEmpty.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecLetterQuality=").Append(objPOSPrinter.RecLetterQuality.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecLineChars=").Append(objPOSPrinter.RecLineChars.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecLineHeight=").Append(objPOSPrinter.RecLineHeight.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecLineSpacing=").Append(objPOSPrinter.RecLineSpacing.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecLinesToPaperCut=").Append(objPOSPrinter.RecLinesToPaperCut.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecLineWidth=").Append(objPOSPrinter.RecLineWidth.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecNearEnd=").Append(objPOSPrinter.RecNearEnd.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecSidewaysMaxChars=").Append(objPOSPrinter.RecSidewaysMaxChars.ToString());
				sbProp.Append("\r\n");
				sbProp.Append("RecSidewaysMaxLines=").Append(objPOSPrinter.RecSidewaysMaxLines.ToString());
				sbProp.Append("\r\n");
				
				// RecLineCharsList is reused as the accumulator for all six joins and reset to
				// empty before each one. A comma goes before a value only once the string is
				// non-empty, so {42, 56} becomes "42,56", and an empty array leaves nothing after
				// the equals sign.
				string RecLineCharsList="";
				// The FontTypefaceList getter is evaluated in the loop test and again for each
				// element, so the printer property is read several times during one join.
				for (int i = 0; i < objPOSPrinter.FontTypefaceList.Length; i++)
				{
					if (RecLineCharsList.Length > 0)
					{
						RecLineCharsList = RecLineCharsList + "," + objPOSPrinter.FontTypefaceList[i].ToString();
					}
					else
					{
						RecLineCharsList = objPOSPrinter.FontTypefaceList[i].ToString();
					}
				}
				sbProp.Append("FontTypefaceList Values=").Append(RecLineCharsList);
				sbProp.Append("\r\n");
				
			
				RecLineCharsList="";
				// Same join as above, applied to the receipt bar code rotation list.
				for (int i = 0; i < objPOSPrinter.RecBarCodeRotationList.Length; i++)
				{
					if (RecLineCharsList.Length > 0)
					{
						RecLineCharsList = RecLineCharsList + "," + objPOSPrinter.RecBarCodeRotationList[i].ToString();
					}
					else
					{
						RecLineCharsList = objPOSPrinter.RecBarCodeRotationList[i].ToString();
					}
				}
				sbProp.Append("RecBarCodeRotationList Values=").Append(RecLineCharsList);
				sbProp.Append("\r\n");
				
				RecLineCharsList="";
				// Same join, applied to the receipt bitmap rotation list.
				for (int i = 0; i < objPOSPrinter.RecBitmapRotationList.Length; i++)
				{
					if (RecLineCharsList.Length > 0)
					{
						RecLineCharsList = RecLineCharsList + "," + objPOSPrinter.RecBitmapRotationList[i].ToString();
					}
					else
					{
						RecLineCharsList = objPOSPrinter.RecBitmapRotationList[i].ToString();
					}
				}
				sbProp.Append("RecBitmapRotationList Values=").Append(RecLineCharsList);
				sbProp.Append("\r\n");
				
				RecLineCharsList="";
				// This loop reads the printer's RecLineCharsList property while writing into the
				// local string of the same name; only the member access on objPOSPrinter refers to
				// the property.
				for (int i = 0; i < objPOSPrinter.RecLineCharsList.Length; i++)
				{
					if (RecLineCharsList.Length > 0)
					{
						RecLineCharsList = RecLineCharsList + "," + objPOSPrinter.RecLineCharsList[i].ToString();
					}
					else
					{
						RecLineCharsList = objPOSPrinter.RecLineCharsList[i].ToString();
					}
				}
				sbProp.Append("RecLineCharsList Values=").Append(RecLineCharsList);
				sbProp.Append("\r\n");
				
				
				RecLineCharsList="";
				// Same join, applied to the journal line-width list.
				for (int i = 0; i < objPOSPrinter.JrnLineCharsList.Length; i++)
				{
					if (RecLineCharsList.Length > 0)
					{
						RecLineCharsList = RecLineCharsList + "," + objPOSPrinter.JrnLineCharsList[i].ToString();
					}
					else
					{
						RecLineCharsList = objPOSPrinter.JrnLineCharsList[i].ToString();
					}
				}
				sbProp.Append("JrnLineCharsList Values=").Append(RecLineCharsList);
				sbProp.Append("\r\n");
				
				RecLineCharsList="";
				// Same join, applied to the list of supported character sets; CharacterSet above
				// shows only the one currently selected.
				for (int i = 0; i < objPOSPrinter.CharacterSetList.Length; i++)
				{
					if (RecLineCharsList.Length > 0)
					{
						RecLineCharsList = RecLineCharsList + "," + objPOSPrinter.CharacterSetList[i].ToString();
					}
					else
					{
						RecLineCharsList = objPOSPrinter.CharacterSetList[i].ToString();
					}
				}
				sbProp.Append("CharacterSetList Values=").Append(RecLineCharsList);
				sbProp.Append("\r\n");
			
				// Returns the builder itself, not a string, so the caller decides when to call
				// ToString.
				return sbProp;
			}
			catch(Exception er)
			{
				throw er;
			}
		}

		/// <summary>
		/// Prints the literal texts Test1 and Test2 with a single call that addresses the receipt
		/// and journal stations together as TwoReceiptJournal.
		/// </summary>
		private void btnPrintTwoNormal_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.PrintTwoNormal(PrinterStation.TwoReceiptJournal, "Test1", "Test2");
			}
			catch(Exception ex)
			{
				// Errors the library raises for the device arrive as PosControlException and go to
				// RaiseException to get a mapped message.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					// This text is the standard message of TargetInvocationException and must
					// match exactly. When a failure arrives wrapped that way, the user sees a
					// checklist of likely setup causes instead of the wrapper's own text.
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						// Any other exception shows its own message, including the
						// NullReferenceException raised when the form was built without a printer.
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Run by the button captioned drawRuledLine. It asks the receipt station for one
		/// horizontal broken line, passing 1 as the line width and 1 as the colour argument.
		/// </summary>
		private void btndrawRuledLine_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.DrawRuledLine(PrinterStation.Receipt,"",LineDirection.Horizontal,1,LineStyle.Broken,1);
			}
			catch(Exception ex)
			{
				// Error routing is the same as in btnPrintTwoNormal_Click: PosControlException
				// first, then the TargetInvocationException message, then the raw message.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Starts slip insertion, passing 10 as the timeout argument. EndInsertion is expected to
		/// follow it, so the Begin and End buttons are meant to be pressed in that order.
		/// </summary>
		private void btnBeginInsertion_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.BeginInsertion(10);
			}
			catch(Exception ex)
			{
				// A failed or timed-out insertion surfaces here as a PosControlException and is
				// mapped by RaiseException.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Completes the insertion started by btnBeginInsertion_Click. If no insertion was started,
		/// the library's PosControlException goes through RaiseException like any other device
		/// error.
		/// </summary>
		private void btnEndInsertion_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.EndInsertion();
			}
			catch(Exception ex)
			{
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Sends DirectIO with 1 as the command, 2 as the numeric argument and a new empty object
		/// as the data argument. The call's return value is discarded.
		/// </summary>
		private void btnDirectIO_Click(object sender, System.EventArgs e)
		{
			try
			{
				Object obj1=new Object();
				objPOSPrinter.DirectIO(1,2,obj1);	
			}
			catch(Exception ex)
			{
				// Uses the same three-way error routing as the other handlers.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnCompareFirmware_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Calls the no-argument ResetStatistics overload, and any failure is reported through the
		/// same routing.
		/// </summary>
		private void btnResetStatistics_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.ResetStatistics();
			}
			catch(Exception ex)
			{
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnRetrieveStatistics_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checks the capability first so that RetrieveStatistics is called only on a
				// device that reports statistics. The returned text is shown in a plain message
				// box with no title or icon.
				if (objPOSPrinter.CapStatisticsReporting)
				{
					MessageBox.Show(objPOSPrinter.RetrieveStatistics());
				}
				else
				{
					// When statistics are not supported, the user first sees this plain box.
					// RaiseException then receives an Illegal code, whose key "ILLEGAL" has no
					// case, and a message that matches none of the known sentences, so the same
					// sentence is shown again with the error icon.
					MessageBox.Show("Set CapStatisticsReporting property to true");
					PosControlException excep=new PosControlException("Set CapStatisticsReporting property to true",ErrorCode.Illegal);
					RaiseException(excep);
				}
			}
			catch(Exception ex)
			{
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Passes an array of ten Statistic slots that are left at their default values to
		/// UpdateStatistics. The extra Object created first is not passed on.
		/// </summary>
		private void btnUpdateStatistics_Click(object sender, System.EventArgs e)
		{
			try
			{
				Object obj1=new Object();
				Statistic []obj=new Statistic[10];
				objPOSPrinter.UpdateStatistics(obj);
			}
			catch(Exception ex)
			{
				// Any rejection of the statistics array by the service comes back through this
				// routing.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnUpdateFirmware_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Starts slip removal, passing 10 as the timeout argument. EndRemoval in the next handler
		/// is expected to follow.
		/// </summary>
		private void btnBeginRemoval_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.BeginRemoval(10);
			}
			catch(Exception ex)
			{
				// A removal that fails or times out is reported here through RaiseException.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Completes the removal started by btnBeginRemoval_Click, and reports device errors the
		/// same way.
		/// </summary>
		private void btnEndRemoval_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.EndRemoval();
			}
			catch(Exception ex)
			{
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Requests Side2 of the slip for the output that follows, and reports device errors like
		/// the other handlers.
		/// </summary>
		private void btnChangePrintSide_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.ChangePrintSide(PrinterSide.Side2);
			}
			catch(Exception ex)
			{
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnPrintMemoryBitmap_Click(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Calls CompareFirmwareVersion with a literal argument and discards the comparison result
		/// it returns.
		/// </summary>
		private void btnComparefirmware_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.CompareFirmwareVersion("");
			}
			catch(Exception ex)
			{
				// Uses the same error routing as the other handlers.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Run by btnUpdatefirmware. It passes a literal file argument to UpdateFirmware and
		/// reports any failure through the shared routing.
		/// </summary>
		private void btnUpdatefirmware_Click(object sender, System.EventArgs e)
		{
			try
			{
				objPOSPrinter.UpdateFirmware("");
			}
			catch(Exception ex)
			{
				// Firmware errors raised by the library are mapped by RaiseException; anything
				// else shows the checklist or its raw message.
				if (ex is PosControlException) 
				{
					RaiseException((PosControlException)ex);
				}
				else
				{
					if (ex.Message.ToString()=="Exception has been thrown by the target of an invocation.")
					{
						MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2.Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)","Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString(),"Fabrikam OPOS",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}
	}
}
