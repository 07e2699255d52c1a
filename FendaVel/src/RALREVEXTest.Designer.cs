using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.PointOfService;

namespace FendaVel
{
    public partial class RALREVEXTest : Form
    {
		/// <summary>
		/// Builds the form; the charset label shows this machine's default encoding.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALREVEXTest));
            this.btnClaim = new System.Windows.Forms.Button();
            this.btnTransaction = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.defCharSet = new System.Windows.Forms.Label();
            this.txtCharSet = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetCharSet = new System.Windows.Forms.Button();
            this.grpSet = new System.Windows.Forms.GroupBox();
            this.cmbSetBitmap = new System.Windows.Forms.ComboBox();
            this.lblBitmapNo = new System.Windows.Forms.Label();
            this.txtBitmapNumber = new System.Windows.Forms.TextBox();
            this.txtLogoData = new System.Windows.Forms.TextBox();
            this.lblLogoPosition = new System.Windows.Forms.Label();
            this.btnSetTopLogo = new System.Windows.Forms.Button();
            this.cmbLogoPosition = new System.Windows.Forms.ComboBox();
            this.lblLogoString = new System.Windows.Forms.Label();
            this.btnSetBitmap = new System.Windows.Forms.Button();
            this.lblBitmapAlignment = new System.Windows.Forms.Label();
            this.grpCheck = new System.Windows.Forms.GroupBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.cmbCheckLevel = new System.Windows.Forms.ComboBox();
            this.btnChkHealth = new System.Windows.Forms.Button();
            this.grpRotate = new System.Windows.Forms.GroupBox();
            this.btnRotatePrint = new System.Windows.Forms.Button();
            this.lblRotationMode = new System.Windows.Forms.Label();
            this.cmbRotation = new System.Windows.Forms.ComboBox();
            this.grpBitmapPrint = new System.Windows.Forms.GroupBox();
            this.lblBitmapAlign = new System.Windows.Forms.Label();
            this.cmbBitmapAlign = new System.Windows.Forms.ComboBox();
            this.btnPrintBitmap = new System.Windows.Forms.Button();
            this.grpPrintOptions = new System.Windows.Forms.GroupBox();
            this.btnPageModeTest = new System.Windows.Forms.Button();
            this.btnPrnNormalFile = new System.Windows.Forms.Button();
            this.btnPrintNormal = new System.Windows.Forms.Button();
            this.btnMarkFeed = new System.Windows.Forms.Button();
            this.btnImmPrint = new System.Windows.Forms.Button();
            this.btnValidateData = new System.Windows.Forms.Button();
            this.btnCutReceipt = new System.Windows.Forms.Button();
            this.btnClearOutput = new System.Windows.Forms.Button();
            this.btnDirectIO = new System.Windows.Forms.Button();
            this.grpTransaction = new System.Windows.Forms.GroupBox();
            this.chkTransaction = new System.Windows.Forms.CheckBox();
            this.grpBarcode = new System.Windows.Forms.GroupBox();
            this.txtBarcodeData = new System.Windows.Forms.TextBox();
            this.lblBarcodeData = new System.Windows.Forms.Label();
            this.cmbBarSymbology = new System.Windows.Forms.ComboBox();
            this.txtBarcodeHeight = new System.Windows.Forms.TextBox();
            this.txtBarWidth = new System.Windows.Forms.TextBox();
            this.btnBarcode = new System.Windows.Forms.Button();
            this.lblTextPosition = new System.Windows.Forms.Label();
            this.lblAlignment = new System.Windows.Forms.Label();
            this.lblSymbology = new System.Windows.Forms.Label();
            this.cmbBarcodeTextAlignment = new System.Windows.Forms.ComboBox();
            this.cmbBarcodeAlignment = new System.Windows.Forms.ComboBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.btnSOVersion = new System.Windows.Forms.Button();
            this.btnClearPrintArea = new System.Windows.Forms.Button();
            this.grpPageMode = new System.Windows.Forms.GroupBox();
            this.lblVerPos = new System.Windows.Forms.Label();
            this.lblHorPos = new System.Windows.Forms.Label();
            this.txtVerPos = new System.Windows.Forms.TextBox();
            this.txtHorPos = new System.Windows.Forms.TextBox();
            this.cmbPageModeStation = new System.Windows.Forms.ComboBox();
            this.lblPagemodeStation = new System.Windows.Forms.Label();
            this.chkPageModeOn = new System.Windows.Forms.CheckBox();
            this.btnPageModeCancel = new System.Windows.Forms.Button();
            this.btnPageModePrintSave = new System.Windows.Forms.Button();
            this.btnPageModeNormal = new System.Windows.Forms.Button();
            this.cmbPgDirection = new System.Windows.Forms.ComboBox();
            this.lblPgDirection = new System.Windows.Forms.Label();
            this.lblYPos = new System.Windows.Forms.Label();
            this.lblXPos = new System.Windows.Forms.Label();
            this.lblPgWidth = new System.Windows.Forms.Label();
            this.lblPgHeight = new System.Windows.Forms.Label();
            this.txtPgWidth = new System.Windows.Forms.TextBox();
            this.txtPgHeight = new System.Windows.Forms.TextBox();
            this.txtPgYpos = new System.Windows.Forms.TextBox();
            this.txtPgXpos = new System.Windows.Forms.TextBox();
            this.txtBarcodeWidth = new System.Windows.Forms.TextBox();
            this.lblStation = new System.Windows.Forms.Label();
            this.cmbStation = new System.Windows.Forms.ComboBox();
            this.cmbSOType = new System.Windows.Forms.ComboBox();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.lblSOType = new System.Windows.Forms.Label();
            this.lblPrnLogicalName = new System.Windows.Forms.Label();
            this.lblPrintData = new System.Windows.Forms.Label();
            this.chkDeviceEnabled = new System.Windows.Forms.CheckBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.chkAsync = new System.Windows.Forms.CheckBox();
            this.grpOpen = new System.Windows.Forms.GroupBox();
            this.txtPrintData = new System.Windows.Forms.RichTextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.grpPrinterOpen = new System.Windows.Forms.GroupBox();
            this.btnNotSupported = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRelease = new System.Windows.Forms.Button();
            this.btnSetProp = new System.Windows.Forms.Button();
            this.grpPrintManager = new System.Windows.Forms.GroupBox();
            this.chkSndtoAnyPrn = new System.Windows.Forms.CheckBox();
            this.PortNumber = new System.Windows.Forms.TextBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.ServerName = new System.Windows.Forms.TextBox();
            this.PrnMgrEnable = new System.Windows.Forms.CheckBox();
            this.btnConnectServer = new System.Windows.Forms.Button();
            this.txtPrintData1 = new System.Windows.Forms.TextBox();
            this.sbRALREVEX = new System.Windows.Forms.StatusBar();
            this.prov = new System.Windows.Forms.ErrorProvider(this.components);
            this.PrinterStatus = new System.Windows.Forms.TextBox();
            this.PrinterWarning = new System.Windows.Forms.TextBox();
            this.retrieveStatistics = new System.Windows.Forms.Button();
            this.grpMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpSet.SuspendLayout();
            this.grpCheck.SuspendLayout();
            this.grpRotate.SuspendLayout();
            this.grpBitmapPrint.SuspendLayout();
            this.grpPrintOptions.SuspendLayout();
            this.grpTransaction.SuspendLayout();
            this.grpBarcode.SuspendLayout();
            this.grpPageMode.SuspendLayout();
            this.grpOpen.SuspendLayout();
            this.grpPrinterOpen.SuspendLayout();
            this.grpPrintManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prov)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClaim
            // 
            this.btnClaim.Location = new System.Drawing.Point(72, 88);
            this.btnClaim.Name = "btnClaim";
            this.btnClaim.Size = new System.Drawing.Size(56, 23);
            this.btnClaim.TabIndex = 4;
            this.btnClaim.Text = "Claim";
            this.btnClaim.Click += new System.EventHandler(this.btnClaim_Click);
            // 
            // btnTransaction
            // 
            this.btnTransaction.Location = new System.Drawing.Point(208, 18);
            this.btnTransaction.Name = "btnTransaction";
            this.btnTransaction.Size = new System.Drawing.Size(92, 23);
            this.btnTransaction.TabIndex = 32;
            this.btnTransaction.Text = "Print";
            this.btnTransaction.Click += new System.EventHandler(this.btnTransaction_Click);
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.defCharSet);
            this.grpMain.Controls.Add(this.groupBox1);
            this.grpMain.Controls.Add(this.grpSet);
            this.grpMain.Controls.Add(this.grpCheck);
            this.grpMain.Controls.Add(this.grpRotate);
            this.grpMain.Controls.Add(this.grpBitmapPrint);
            this.grpMain.Controls.Add(this.grpPrintOptions);
            this.grpMain.Controls.Add(this.grpTransaction);
            this.grpMain.Controls.Add(this.grpBarcode);
            this.grpMain.Location = new System.Drawing.Point(3, 144);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(680, 418);
            this.grpMain.TabIndex = 100;
            this.grpMain.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCharSet);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnSetCharSet);
            this.groupBox1.Location = new System.Drawing.Point(325, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 63);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Character Set Number";
            // 
            // defCharSet
            // 
            this.defCharSet.AutoSize = true;
            this.defCharSet.Location = new System.Drawing.Point(334, 73);
            this.defCharSet.Name = "defCharSet";
            this.defCharSet.Size = new System.Drawing.Size(149, 13);
            this.defCharSet.TabIndex = 104;
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            this.defCharSet.Text = encoding.HeaderName.ToString();
            // 
            // txtCharSet
            // 
            this.txtCharSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCharSet.Location = new System.Drawing.Point(92, 14);
            this.txtCharSet.MaxLength = 4;
            this.txtCharSet.Name = "txtCharSet";
            this.txtCharSet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCharSet.Size = new System.Drawing.Size(40, 20);
            this.txtCharSet.TabIndex = 103;
            this.txtCharSet.Text = "113";
            this.txtCharSet.TextChanged += new System.EventHandler(this.txtCharSet_TextChanged);
            this.txtCharSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCharSet_KeyPress);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 17);
            this.label1.TabIndex = 44;
            this.label1.Text = "CharacterSet";
            // 
            // btnSetCharSet
            // 
            this.btnSetCharSet.Location = new System.Drawing.Point(16, 37);
            this.btnSetCharSet.Name = "btnSetCharSet";
            this.btnSetCharSet.Size = new System.Drawing.Size(104, 22);
            this.btnSetCharSet.TabIndex = 30;
            this.btnSetCharSet.Text = "Set CharacterSet";
            this.btnSetCharSet.Click += new System.EventHandler(this.btnSetCharSet_Click);
            // 
            // grpSet
            // 
            this.grpSet.Controls.Add(this.cmbSetBitmap);
            this.grpSet.Controls.Add(this.lblBitmapNo);
            this.grpSet.Controls.Add(this.txtBitmapNumber);
            this.grpSet.Controls.Add(this.txtLogoData);
            this.grpSet.Controls.Add(this.lblLogoPosition);
            this.grpSet.Controls.Add(this.btnSetTopLogo);
            this.grpSet.Controls.Add(this.cmbLogoPosition);
            this.grpSet.Controls.Add(this.lblLogoString);
            this.grpSet.Controls.Add(this.btnSetBitmap);
            this.grpSet.Controls.Add(this.lblBitmapAlignment);
            this.grpSet.Location = new System.Drawing.Point(8, 264);
            this.grpSet.Name = "grpSet";
            this.grpSet.Size = new System.Drawing.Size(312, 104);
            this.grpSet.TabIndex = 73;
            this.grpSet.TabStop = false;
            this.grpSet.Text = "Set Logo  && Bitmap";
            // 
            // cmbSetBitmap
            // 
            this.cmbSetBitmap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetBitmap.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
            this.cmbSetBitmap.Location = new System.Drawing.Point(247, 46);
            this.cmbSetBitmap.Name = "cmbSetBitmap";
            this.cmbSetBitmap.Size = new System.Drawing.Size(56, 21);
            this.cmbSetBitmap.TabIndex = 104;
            // 
            // lblBitmapNo
            // 
            this.lblBitmapNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitmapNo.Location = new System.Drawing.Point(160, 16);
            this.lblBitmapNo.Name = "lblBitmapNo";
            this.lblBitmapNo.Size = new System.Drawing.Size(83, 31);
            this.lblBitmapNo.TabIndex = 103;
            this.lblBitmapNo.Text = "Bitmap Number";
            // 
            // txtBitmapNumber
            // 
            this.txtBitmapNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBitmapNumber.Location = new System.Drawing.Point(248, 16);
            this.txtBitmapNumber.MaxLength = 2;
            this.txtBitmapNumber.Name = "txtBitmapNumber";
            this.txtBitmapNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBitmapNumber.Size = new System.Drawing.Size(48, 20);
            this.txtBitmapNumber.TabIndex = 102;
            this.txtBitmapNumber.Text = "1";
            this.txtBitmapNumber.TextChanged += new System.EventHandler(this.txtBitmapNumber_TextChanged);
            this.txtBitmapNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBitmapNumber_KeyPress);
            // 
            // txtLogoData
            // 
            this.txtLogoData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLogoData.Location = new System.Drawing.Point(56, 16);
            this.txtLogoData.MaxLength = 100;
            this.txtLogoData.Name = "txtLogoData";
            this.txtLogoData.Size = new System.Drawing.Size(96, 20);
            this.txtLogoData.TabIndex = 26;
            this.txtLogoData.TextChanged += new System.EventHandler(this.txtLogoData_TextChanged);
            // 
            // lblLogoPosition
            // 
            this.lblLogoPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogoPosition.Location = new System.Drawing.Point(2, 40);
            this.lblLogoPosition.Name = "lblLogoPosition";
            this.lblLogoPosition.Size = new System.Drawing.Size(54, 16);
            this.lblLogoPosition.TabIndex = 53;
            this.lblLogoPosition.Text = "Position";
            // 
            // btnSetTopLogo
            // 
            this.btnSetTopLogo.Location = new System.Drawing.Point(56, 72);
            this.btnSetTopLogo.Name = "btnSetTopLogo";
            this.btnSetTopLogo.Size = new System.Drawing.Size(92, 23);
            this.btnSetTopLogo.TabIndex = 28;
            this.btnSetTopLogo.Text = "Set Logo";
            this.btnSetTopLogo.Click += new System.EventHandler(this.btnSetLogo_Click);
            // 
            // cmbLogoPosition
            // 
            this.cmbLogoPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogoPosition.Items.AddRange(new object[] {
            "Top",
            "Bottom"});
            this.cmbLogoPosition.Location = new System.Drawing.Point(57, 40);
            this.cmbLogoPosition.Name = "cmbLogoPosition";
            this.cmbLogoPosition.Size = new System.Drawing.Size(95, 21);
            this.cmbLogoPosition.TabIndex = 27;
            // 
            // lblLogoString
            // 
            this.lblLogoString.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogoString.Location = new System.Drawing.Point(2, 18);
            this.lblLogoString.Name = "lblLogoString";
            this.lblLogoString.Size = new System.Drawing.Size(43, 17);
            this.lblLogoString.TabIndex = 52;
            this.lblLogoString.Text = "Logo";
            // 
            // btnSetBitmap
            // 
            this.btnSetBitmap.Location = new System.Drawing.Point(212, 75);
            this.btnSetBitmap.Name = "btnSetBitmap";
            this.btnSetBitmap.Size = new System.Drawing.Size(92, 24);
            this.btnSetBitmap.TabIndex = 101;
            this.btnSetBitmap.Text = "Set Bitmap";
            this.btnSetBitmap.Click += new System.EventHandler(this.btnSetBitmap_Click);
            // 
            // lblBitmapAlignment
            // 
            this.lblBitmapAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitmapAlignment.Location = new System.Drawing.Point(160, 46);
            this.lblBitmapAlignment.Name = "lblBitmapAlignment";
            this.lblBitmapAlignment.Size = new System.Drawing.Size(93, 29);
            this.lblBitmapAlignment.TabIndex = 105;
            this.lblBitmapAlignment.Text = "Bitmap Alignment";
            // 
            // grpCheck
            // 
            this.grpCheck.Controls.Add(this.lblLevel);
            this.grpCheck.Controls.Add(this.cmbCheckLevel);
            this.grpCheck.Controls.Add(this.btnChkHealth);
            this.grpCheck.Location = new System.Drawing.Point(325, 368);
            this.grpCheck.Name = "grpCheck";
            this.grpCheck.Size = new System.Drawing.Size(312, 48);
            this.grpCheck.TabIndex = 71;
            this.grpCheck.TabStop = false;
            this.grpCheck.Text = "Check Health";
            // 
            // lblLevel
            // 
            this.lblLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevel.Location = new System.Drawing.Point(8, 19);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(104, 17);
            this.lblLevel.TabIndex = 102;
            this.lblLevel.Text = "Check Health Level";
            // 
            // cmbCheckLevel
            // 
            this.cmbCheckLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckLevel.Items.AddRange(new object[] {
            "Internal ",
            "External",
            "Interactive"});
            this.cmbCheckLevel.Location = new System.Drawing.Point(112, 17);
            this.cmbCheckLevel.Name = "cmbCheckLevel";
            this.cmbCheckLevel.Size = new System.Drawing.Size(88, 21);
            this.cmbCheckLevel.TabIndex = 101;
            // 
            // btnChkHealth
            // 
            this.btnChkHealth.Location = new System.Drawing.Point(208, 16);
            this.btnChkHealth.Name = "btnChkHealth";
            this.btnChkHealth.Size = new System.Drawing.Size(91, 23);
            this.btnChkHealth.TabIndex = 100;
            this.btnChkHealth.Text = "Check Health";
            this.btnChkHealth.Click += new System.EventHandler(this.btnChkHealth_Click);
            // 
            // grpRotate
            // 
            this.grpRotate.Controls.Add(this.btnRotatePrint);
            this.grpRotate.Controls.Add(this.lblRotationMode);
            this.grpRotate.Controls.Add(this.cmbRotation);
            this.grpRotate.Location = new System.Drawing.Point(8, 368);
            this.grpRotate.Name = "grpRotate";
            this.grpRotate.Size = new System.Drawing.Size(312, 48);
            this.grpRotate.TabIndex = 70;
            this.grpRotate.TabStop = false;
            this.grpRotate.Text = "Rotate Print";
            // 
            // btnRotatePrint
            // 
            this.btnRotatePrint.Location = new System.Drawing.Point(212, 16);
            this.btnRotatePrint.Name = "btnRotatePrint";
            this.btnRotatePrint.Size = new System.Drawing.Size(92, 23);
            this.btnRotatePrint.TabIndex = 56;
            this.btnRotatePrint.Text = "Rotate Print";
            this.btnRotatePrint.Click += new System.EventHandler(this.btnRotatePrint_Click);
            // 
            // lblRotationMode
            // 
            this.lblRotationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRotationMode.Location = new System.Drawing.Point(8, 16);
            this.lblRotationMode.Name = "lblRotationMode";
            this.lblRotationMode.Size = new System.Drawing.Size(80, 31);
            this.lblRotationMode.TabIndex = 55;
            this.lblRotationMode.Text = "Rotation Mode";
            // 
            // cmbRotation
            // 
            this.cmbRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRotation.Items.AddRange(new object[] {
            "Normal",
            "Rotate180",
            "Left90",
            "Right90"});
            this.cmbRotation.Location = new System.Drawing.Point(96, 16);
            this.cmbRotation.Name = "cmbRotation";
            this.cmbRotation.Size = new System.Drawing.Size(88, 21);
            this.cmbRotation.TabIndex = 54;
            // 
            // grpBitmapPrint
            // 
            this.grpBitmapPrint.Controls.Add(this.lblBitmapAlign);
            this.grpBitmapPrint.Controls.Add(this.cmbBitmapAlign);
            this.grpBitmapPrint.Controls.Add(this.btnPrintBitmap);
            this.grpBitmapPrint.Location = new System.Drawing.Point(464, 8);
            this.grpBitmapPrint.Name = "grpBitmapPrint";
            this.grpBitmapPrint.Size = new System.Drawing.Size(173, 63);
            this.grpBitmapPrint.TabIndex = 67;
            this.grpBitmapPrint.TabStop = false;
            this.grpBitmapPrint.Text = "Bitmap Print";
            // 
            // lblBitmapAlign
            // 
            this.lblBitmapAlign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBitmapAlign.Location = new System.Drawing.Point(11, 15);
            this.lblBitmapAlign.Name = "lblBitmapAlign";
            this.lblBitmapAlign.Size = new System.Drawing.Size(64, 17);
            this.lblBitmapAlign.TabIndex = 44;
            this.lblBitmapAlign.Text = "Alignment";
            // 
            // cmbBitmapAlign
            // 
            this.cmbBitmapAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitmapAlign.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
            this.cmbBitmapAlign.Location = new System.Drawing.Point(80, 13);
            this.cmbBitmapAlign.Name = "cmbBitmapAlign";
            this.cmbBitmapAlign.Size = new System.Drawing.Size(80, 21);
            this.cmbBitmapAlign.TabIndex = 29;
            // 
            // btnPrintBitmap
            // 
            this.btnPrintBitmap.Location = new System.Drawing.Point(44, 37);
            this.btnPrintBitmap.Name = "btnPrintBitmap";
            this.btnPrintBitmap.Size = new System.Drawing.Size(88, 24);
            this.btnPrintBitmap.TabIndex = 30;
            this.btnPrintBitmap.Text = "Print &Bitmap";
            this.btnPrintBitmap.Click += new System.EventHandler(this.btnPrintBitmap_Click);
            // 
            // grpPrintOptions
            // 
            this.grpPrintOptions.Controls.Add(this.btnPageModeTest);
            this.grpPrintOptions.Controls.Add(this.btnPrnNormalFile);
            this.grpPrintOptions.Controls.Add(this.btnPrintNormal);
            this.grpPrintOptions.Controls.Add(this.btnMarkFeed);
            this.grpPrintOptions.Controls.Add(this.btnImmPrint);
            this.grpPrintOptions.Controls.Add(this.btnValidateData);
            this.grpPrintOptions.Controls.Add(this.btnCutReceipt);
            this.grpPrintOptions.Controls.Add(this.btnClearOutput);
            this.grpPrintOptions.Controls.Add(this.btnDirectIO);
            this.grpPrintOptions.Location = new System.Drawing.Point(8, 8);
            this.grpPrintOptions.Name = "grpPrintOptions";
            this.grpPrintOptions.Size = new System.Drawing.Size(312, 112);
            this.grpPrintOptions.TabIndex = 10;
            this.grpPrintOptions.TabStop = false;
            this.grpPrintOptions.Text = "Print Options";
            // 
            // btnPageModeTest
            // 
            this.btnPageModeTest.Location = new System.Drawing.Point(208, 80);
            this.btnPageModeTest.Name = "btnPageModeTest";
            this.btnPageModeTest.Size = new System.Drawing.Size(96, 23);
            this.btnPageModeTest.TabIndex = 21;
            this.btnPageModeTest.Text = "Page Mode Test";
            this.btnPageModeTest.Click += new System.EventHandler(this.btnPageModeTest_Click);
            // 
            // btnPrnNormalFile
            // 
            this.btnPrnNormalFile.Location = new System.Drawing.Point(104, 80);
            this.btnPrnNormalFile.Name = "btnPrnNormalFile";
            this.btnPrnNormalFile.Size = new System.Drawing.Size(96, 23);
            this.btnPrnNormalFile.TabIndex = 19;
            this.btnPrnNormalFile.Text = "Print From File";
            this.btnPrnNormalFile.Click += new System.EventHandler(this.btnPrnNormalFile_Click);
            // 
            // btnPrintNormal
            // 
            this.btnPrintNormal.Location = new System.Drawing.Point(8, 16);
            this.btnPrintNormal.Name = "btnPrintNormal";
            this.btnPrintNormal.Size = new System.Drawing.Size(91, 23);
            this.btnPrintNormal.TabIndex = 13;
            this.btnPrintNormal.Text = "Print &Normal";
            this.btnPrintNormal.Click += new System.EventHandler(this.btnPrintNormal_Click);
            // 
            // btnMarkFeed
            // 
            this.btnMarkFeed.Location = new System.Drawing.Point(216, 16);
            this.btnMarkFeed.Name = "btnMarkFeed";
            this.btnMarkFeed.Size = new System.Drawing.Size(91, 23);
            this.btnMarkFeed.TabIndex = 18;
            this.btnMarkFeed.Text = "Mark &Feed";
            this.btnMarkFeed.Click += new System.EventHandler(this.btnMarkFeed_Click);
            // 
            // btnImmPrint
            // 
            this.btnImmPrint.Location = new System.Drawing.Point(112, 16);
            this.btnImmPrint.Name = "btnImmPrint";
            this.btnImmPrint.Size = new System.Drawing.Size(91, 23);
            this.btnImmPrint.TabIndex = 16;
            this.btnImmPrint.Text = "Print &Immediate";
            this.btnImmPrint.Click += new System.EventHandler(this.btnImmPrint_Click);
            // 
            // btnValidateData
            // 
            this.btnValidateData.Location = new System.Drawing.Point(8, 48);
            this.btnValidateData.Name = "btnValidateData";
            this.btnValidateData.Size = new System.Drawing.Size(91, 23);
            this.btnValidateData.TabIndex = 14;
            this.btnValidateData.Text = "&Validate Data";
            this.btnValidateData.Click += new System.EventHandler(this.btnValidateData_Click);
            // 
            // btnCutReceipt
            // 
            this.btnCutReceipt.Location = new System.Drawing.Point(112, 48);
            this.btnCutReceipt.Name = "btnCutReceipt";
            this.btnCutReceipt.Size = new System.Drawing.Size(92, 23);
            this.btnCutReceipt.TabIndex = 15;
            this.btnCutReceipt.Text = "&Cut Receipt";
            this.btnCutReceipt.Click += new System.EventHandler(this.btnCutReceipt_Click);
            // 
            // btnClearOutput
            // 
            this.btnClearOutput.Location = new System.Drawing.Point(216, 48);
            this.btnClearOutput.Name = "btnClearOutput";
            this.btnClearOutput.Size = new System.Drawing.Size(92, 23);
            this.btnClearOutput.TabIndex = 17;
            this.btnClearOutput.Text = "Clear Output";
            this.btnClearOutput.Click += new System.EventHandler(this.btnClearOutput_Click);
            // 
            // btnDirectIO
            // 
            this.btnDirectIO.Location = new System.Drawing.Point(8, 80);
            this.btnDirectIO.Name = "btnDirectIO";
            this.btnDirectIO.Size = new System.Drawing.Size(88, 23);
            this.btnDirectIO.TabIndex = 303;
            this.btnDirectIO.Text = "Direct IO";
            this.btnDirectIO.Click += new System.EventHandler(this.btnDirectIO_Click);
            // 
            // grpTransaction
            // 
            this.grpTransaction.Controls.Add(this.chkTransaction);
            this.grpTransaction.Controls.Add(this.btnTransaction);
            this.grpTransaction.Location = new System.Drawing.Point(325, 88);
            this.grpTransaction.Name = "grpTransaction";
            this.grpTransaction.Size = new System.Drawing.Size(312, 48);
            this.grpTransaction.TabIndex = 68;
            this.grpTransaction.TabStop = false;
            this.grpTransaction.Text = "Transaction Print";
            // 
            // chkTransaction
            // 
            this.chkTransaction.Location = new System.Drawing.Point(40, 18);
            this.chkTransaction.Name = "chkTransaction";
            this.chkTransaction.Size = new System.Drawing.Size(104, 24);
            this.chkTransaction.TabIndex = 31;
            this.chkTransaction.Text = "Transaction On";
            this.chkTransaction.CheckedChanged += new System.EventHandler(this.chkTransaction_CheckedChanged);
            // 
            // grpBarcode
            // 
            this.grpBarcode.Controls.Add(this.txtBarcodeData);
            this.grpBarcode.Controls.Add(this.lblBarcodeData);
            this.grpBarcode.Controls.Add(this.cmbBarSymbology);
            this.grpBarcode.Controls.Add(this.txtBarcodeHeight);
            this.grpBarcode.Controls.Add(this.txtBarWidth);
            this.grpBarcode.Controls.Add(this.btnBarcode);
            this.grpBarcode.Controls.Add(this.lblTextPosition);
            this.grpBarcode.Controls.Add(this.lblAlignment);
            this.grpBarcode.Controls.Add(this.lblSymbology);
            this.grpBarcode.Controls.Add(this.cmbBarcodeTextAlignment);
            this.grpBarcode.Controls.Add(this.cmbBarcodeAlignment);
            this.grpBarcode.Controls.Add(this.lblHeight);
            this.grpBarcode.Controls.Add(this.lblWidth);
            this.grpBarcode.Location = new System.Drawing.Point(8, 120);
            this.grpBarcode.Name = "grpBarcode";
            this.grpBarcode.Size = new System.Drawing.Size(312, 144);
            this.grpBarcode.TabIndex = 19;
            this.grpBarcode.TabStop = false;
            this.grpBarcode.Text = "Barcode Print";
            // 
            // txtBarcodeData
            // 
            this.txtBarcodeData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarcodeData.Location = new System.Drawing.Point(56, 16);
            this.txtBarcodeData.MaxLength = 100;
            this.txtBarcodeData.Name = "txtBarcodeData";
            this.txtBarcodeData.Size = new System.Drawing.Size(72, 20);
            this.txtBarcodeData.TabIndex = 19;
            this.txtBarcodeData.TextChanged += new System.EventHandler(this.txtBarcodeData_TextChanged);
            this.txtBarcodeData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcodeData_KeyPress);
            // 
            // lblBarcodeData
            // 
            this.lblBarcodeData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarcodeData.Location = new System.Drawing.Point(8, 18);
            this.lblBarcodeData.Name = "lblBarcodeData";
            this.lblBarcodeData.Size = new System.Drawing.Size(48, 16);
            this.lblBarcodeData.TabIndex = 48;
            this.lblBarcodeData.Text = "Data";
            // 
            // cmbBarSymbology
            // 
            this.cmbBarSymbology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarSymbology.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
            this.cmbBarSymbology.Location = new System.Drawing.Point(216, 16);
            this.cmbBarSymbology.Name = "cmbBarSymbology";
            this.cmbBarSymbology.Size = new System.Drawing.Size(88, 21);
            this.cmbBarSymbology.TabIndex = 20;
            this.cmbBarSymbology.SelectedIndexChanged += new System.EventHandler(this.cmbBarSymbology_SelectedIndexChanged);
            // 
            // txtBarcodeHeight
            // 
            this.txtBarcodeHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarcodeHeight.Location = new System.Drawing.Point(56, 80);
            this.txtBarcodeHeight.MaxLength = 3;
            this.txtBarcodeHeight.Name = "txtBarcodeHeight";
            this.txtBarcodeHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBarcodeHeight.Size = new System.Drawing.Size(72, 20);
            this.txtBarcodeHeight.TabIndex = 23;
            this.txtBarcodeHeight.Text = "60";
            this.txtBarcodeHeight.TextChanged += new System.EventHandler(this.txtBarcodeHeight_TextChanged);
            this.txtBarcodeHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcodeHeight_KeyPress);
            // 
            // txtBarWidth
            // 
            this.txtBarWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarWidth.Location = new System.Drawing.Point(56, 48);
            this.txtBarWidth.MaxLength = 3;
            this.txtBarWidth.Name = "txtBarWidth";
            this.txtBarWidth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBarWidth.Size = new System.Drawing.Size(72, 20);
            this.txtBarWidth.TabIndex = 21;
            this.txtBarWidth.Text = "1";
            this.txtBarWidth.TextChanged += new System.EventHandler(this.txtBarWidth_TextChanged);
            this.txtBarWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarWidth_KeyPress);
            // 
            // btnBarcode
            // 
            this.btnBarcode.Location = new System.Drawing.Point(212, 112);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(92, 23);
            this.btnBarcode.TabIndex = 25;
            this.btnBarcode.Text = "Print";
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // lblTextPosition
            // 
            this.lblTextPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextPosition.Location = new System.Drawing.Point(139, 82);
            this.lblTextPosition.Name = "lblTextPosition";
            this.lblTextPosition.Size = new System.Drawing.Size(71, 16);
            this.lblTextPosition.TabIndex = 43;
            this.lblTextPosition.Text = "Text Position";
            // 
            // lblAlignment
            // 
            this.lblAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlignment.Location = new System.Drawing.Point(139, 50);
            this.lblAlignment.Name = "lblAlignment";
            this.lblAlignment.Size = new System.Drawing.Size(62, 16);
            this.lblAlignment.TabIndex = 42;
            this.lblAlignment.Text = "Alignment";
            // 
            // lblSymbology
            // 
            this.lblSymbology.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbology.Location = new System.Drawing.Point(139, 18);
            this.lblSymbology.Name = "lblSymbology";
            this.lblSymbology.Size = new System.Drawing.Size(72, 16);
            this.lblSymbology.TabIndex = 41;
            this.lblSymbology.Text = "Symbology";
            // 
            // cmbBarcodeTextAlignment
            // 
            this.cmbBarcodeTextAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarcodeTextAlignment.Items.AddRange(new object[] {
            "Above",
            "Below",
            "None"});
            this.cmbBarcodeTextAlignment.Location = new System.Drawing.Point(216, 80);
            this.cmbBarcodeTextAlignment.Name = "cmbBarcodeTextAlignment";
            this.cmbBarcodeTextAlignment.Size = new System.Drawing.Size(88, 21);
            this.cmbBarcodeTextAlignment.TabIndex = 24;
            this.cmbBarcodeTextAlignment.SelectedIndexChanged += new System.EventHandler(this.cmbBarcodeTextAlignment_SelectedIndexChanged_1);
            // 
            // cmbBarcodeAlignment
            // 
            this.cmbBarcodeAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarcodeAlignment.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
            this.cmbBarcodeAlignment.Location = new System.Drawing.Point(216, 48);
            this.cmbBarcodeAlignment.Name = "cmbBarcodeAlignment";
            this.cmbBarcodeAlignment.Size = new System.Drawing.Size(88, 21);
            this.cmbBarcodeAlignment.TabIndex = 22;
            this.cmbBarcodeAlignment.SelectedIndexChanged += new System.EventHandler(this.cmbBarcodeAlignment_SelectedIndexChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeight.Location = new System.Drawing.Point(8, 82);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(40, 16);
            this.lblHeight.TabIndex = 46;
            this.lblHeight.Text = "Height";
            // 
            // lblWidth
            // 
            this.lblWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidth.Location = new System.Drawing.Point(8, 50);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(40, 16);
            this.lblWidth.TabIndex = 45;
            this.lblWidth.Text = "Width";
            // 
            // btnSOVersion
            // 
            this.btnSOVersion.Location = new System.Drawing.Point(336, 8);
            this.btnSOVersion.Name = "btnSOVersion";
            this.btnSOVersion.Size = new System.Drawing.Size(72, 23);
            this.btnSOVersion.TabIndex = 20;
            this.btnSOVersion.Text = "SO Version";
            this.btnSOVersion.Click += new System.EventHandler(this.btnSOVersion_Click);
            // 
            // btnClearPrintArea
            // 
            this.btnClearPrintArea.Location = new System.Drawing.Point(16, 184);
            this.btnClearPrintArea.Name = "btnClearPrintArea";
            this.btnClearPrintArea.Size = new System.Drawing.Size(92, 23);
            this.btnClearPrintArea.TabIndex = 44;
            this.btnClearPrintArea.Text = "Clear PrintArea";
            this.btnClearPrintArea.Click += new System.EventHandler(this.btnClearPrintArea_Click);
            // 
            // grpPageMode
            // 
            this.grpPageMode.Controls.Add(this.lblVerPos);
            this.grpPageMode.Controls.Add(this.lblHorPos);
            this.grpPageMode.Controls.Add(this.txtVerPos);
            this.grpPageMode.Controls.Add(this.txtHorPos);
            this.grpPageMode.Controls.Add(this.cmbPageModeStation);
            this.grpPageMode.Controls.Add(this.lblPagemodeStation);
            this.grpPageMode.Controls.Add(this.chkPageModeOn);
            this.grpPageMode.Controls.Add(this.btnPageModeCancel);
            this.grpPageMode.Controls.Add(this.btnPageModePrintSave);
            this.grpPageMode.Controls.Add(this.btnPageModeNormal);
            this.grpPageMode.Controls.Add(this.cmbPgDirection);
            this.grpPageMode.Controls.Add(this.lblPgDirection);
            this.grpPageMode.Controls.Add(this.lblYPos);
            this.grpPageMode.Controls.Add(this.lblXPos);
            this.grpPageMode.Controls.Add(this.lblPgWidth);
            this.grpPageMode.Controls.Add(this.lblPgHeight);
            this.grpPageMode.Controls.Add(this.txtPgWidth);
            this.grpPageMode.Controls.Add(this.txtPgHeight);
            this.grpPageMode.Controls.Add(this.txtPgYpos);
            this.grpPageMode.Controls.Add(this.txtPgXpos);
            this.grpPageMode.Controls.Add(this.btnClearPrintArea);
            this.grpPageMode.Location = new System.Drawing.Point(328, 286);
            this.grpPageMode.Name = "grpPageMode";
            this.grpPageMode.Size = new System.Drawing.Size(312, 226);
            this.grpPageMode.TabIndex = 300;
            this.grpPageMode.TabStop = false;
            this.grpPageMode.Text = "Page Mode Print";
            // 
            // lblVerPos
            // 
            this.lblVerPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerPos.Location = new System.Drawing.Point(128, 200);
            this.lblVerPos.Name = "lblVerPos";
            this.lblVerPos.Size = new System.Drawing.Size(56, 16);
            this.lblVerPos.TabIndex = 64;
            this.lblVerPos.Text = "Ver Pos";
            // 
            // lblHorPos
            // 
            this.lblHorPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHorPos.Location = new System.Drawing.Point(128, 176);
            this.lblHorPos.Name = "lblHorPos";
            this.lblHorPos.Size = new System.Drawing.Size(59, 16);
            this.lblHorPos.TabIndex = 63;
            this.lblHorPos.Text = "Hor Pos";
            // 
            // txtVerPos
            // 
            this.txtVerPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVerPos.Location = new System.Drawing.Point(192, 200);
            this.txtVerPos.MaxLength = 4;
            this.txtVerPos.Name = "txtVerPos";
            this.txtVerPos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVerPos.Size = new System.Drawing.Size(96, 20);
            this.txtVerPos.TabIndex = 62;
            this.txtVerPos.Text = "0";
            this.txtVerPos.TextChanged += new System.EventHandler(this.txtVerPos_TextChanged);
            // 
            // txtHorPos
            // 
            this.txtHorPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHorPos.Location = new System.Drawing.Point(192, 176);
            this.txtHorPos.MaxLength = 4;
            this.txtHorPos.Name = "txtHorPos";
            this.txtHorPos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHorPos.Size = new System.Drawing.Size(96, 20);
            this.txtHorPos.TabIndex = 61;
            this.txtHorPos.Text = "0";
            this.txtHorPos.TextChanged += new System.EventHandler(this.txtHorPos_TextChanged);
            // 
            // cmbPageModeStation
            // 
            this.cmbPageModeStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageModeStation.Items.AddRange(new object[] {
            "Receipt",
            "Journal"});
            this.cmbPageModeStation.Location = new System.Drawing.Point(152, 16);
            this.cmbPageModeStation.Name = "cmbPageModeStation";
            this.cmbPageModeStation.Size = new System.Drawing.Size(120, 21);
            this.cmbPageModeStation.TabIndex = 33;
            this.cmbPageModeStation.SelectedIndexChanged += new System.EventHandler(this.cmbPageModeStation_SelectedIndexChanged);
            // 
            // lblPagemodeStation
            // 
            this.lblPagemodeStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPagemodeStation.Location = new System.Drawing.Point(40, 16);
            this.lblPagemodeStation.Name = "lblPagemodeStation";
            this.lblPagemodeStation.Size = new System.Drawing.Size(112, 16);
            this.lblPagemodeStation.TabIndex = 60;
            this.lblPagemodeStation.Text = "Page Mode Station";
            // 
            // chkPageModeOn
            // 
            this.chkPageModeOn.Location = new System.Drawing.Point(16, 56);
            this.chkPageModeOn.Name = "chkPageModeOn";
            this.chkPageModeOn.Size = new System.Drawing.Size(104, 24);
            this.chkPageModeOn.TabIndex = 40;
            this.chkPageModeOn.Text = "Page Mode On";
            this.chkPageModeOn.CheckedChanged += new System.EventHandler(this.chkPageModeOn_CheckedChanged);
            // 
            // btnPageModeCancel
            // 
            this.btnPageModeCancel.Location = new System.Drawing.Point(16, 152);
            this.btnPageModeCancel.Name = "btnPageModeCancel";
            this.btnPageModeCancel.Size = new System.Drawing.Size(92, 23);
            this.btnPageModeCancel.TabIndex = 43;
            this.btnPageModeCancel.Text = "&Cancel";
            this.btnPageModeCancel.Click += new System.EventHandler(this.btnPageModeCancel_Click);
            // 
            // btnPageModePrintSave
            // 
            this.btnPageModePrintSave.Location = new System.Drawing.Point(16, 120);
            this.btnPageModePrintSave.Name = "btnPageModePrintSave";
            this.btnPageModePrintSave.Size = new System.Drawing.Size(92, 23);
            this.btnPageModePrintSave.TabIndex = 42;
            this.btnPageModePrintSave.Text = "Print Save";
            this.btnPageModePrintSave.Click += new System.EventHandler(this.btnPageModePrintSave_Click);
            // 
            // btnPageModeNormal
            // 
            this.btnPageModeNormal.Location = new System.Drawing.Point(16, 88);
            this.btnPageModeNormal.Name = "btnPageModeNormal";
            this.btnPageModeNormal.Size = new System.Drawing.Size(92, 23);
            this.btnPageModeNormal.TabIndex = 41;
            this.btnPageModeNormal.Text = "Print";
            this.btnPageModeNormal.Click += new System.EventHandler(this.btnPageModeNormal_Click);
            // 
            // cmbPgDirection
            // 
            this.cmbPgDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPgDirection.ItemHeight = 13;
            this.cmbPgDirection.Items.AddRange(new object[] {
            "LeftToRight",
            "RightToLeft",
            "TopToBottom",
            "BottomToTop"});
            this.cmbPgDirection.Location = new System.Drawing.Point(152, 40);
            this.cmbPgDirection.Name = "cmbPgDirection";
            this.cmbPgDirection.Size = new System.Drawing.Size(120, 21);
            this.cmbPgDirection.TabIndex = 39;
            this.cmbPgDirection.SelectedIndexChanged += new System.EventHandler(this.cmbPgDirection_SelectedIndexChanged);
            // 
            // lblPgDirection
            // 
            this.lblPgDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPgDirection.Location = new System.Drawing.Point(80, 40);
            this.lblPgDirection.Name = "lblPgDirection";
            this.lblPgDirection.Size = new System.Drawing.Size(64, 16);
            this.lblPgDirection.TabIndex = 58;
            this.lblPgDirection.Text = "Direction";
            // 
            // lblYPos
            // 
            this.lblYPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYPos.Location = new System.Drawing.Point(128, 104);
            this.lblYPos.Name = "lblYPos";
            this.lblYPos.Size = new System.Drawing.Size(40, 16);
            this.lblYPos.TabIndex = 56;
            this.lblYPos.Text = "Y Pos";
            // 
            // lblXPos
            // 
            this.lblXPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblXPos.Location = new System.Drawing.Point(128, 80);
            this.lblXPos.Name = "lblXPos";
            this.lblXPos.Size = new System.Drawing.Size(40, 16);
            this.lblXPos.TabIndex = 55;
            this.lblXPos.Text = "X Pos";
            // 
            // lblPgWidth
            // 
            this.lblPgWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPgWidth.Location = new System.Drawing.Point(128, 128);
            this.lblPgWidth.Name = "lblPgWidth";
            this.lblPgWidth.Size = new System.Drawing.Size(40, 16);
            this.lblPgWidth.TabIndex = 54;
            this.lblPgWidth.Text = "Width";
            // 
            // lblPgHeight
            // 
            this.lblPgHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPgHeight.Location = new System.Drawing.Point(128, 152);
            this.lblPgHeight.Name = "lblPgHeight";
            this.lblPgHeight.Size = new System.Drawing.Size(40, 16);
            this.lblPgHeight.TabIndex = 53;
            this.lblPgHeight.Text = "Height";
            // 
            // txtPgWidth
            // 
            this.txtPgWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPgWidth.Location = new System.Drawing.Point(192, 128);
            this.txtPgWidth.MaxLength = 4;
            this.txtPgWidth.Name = "txtPgWidth";
            this.txtPgWidth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPgWidth.Size = new System.Drawing.Size(96, 20);
            this.txtPgWidth.TabIndex = 37;
            this.txtPgWidth.Text = "300";
            this.txtPgWidth.TextChanged += new System.EventHandler(this.txtPgWidth_TextChanged);
            this.txtPgWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgWidth_KeyPress);
            // 
            // txtPgHeight
            // 
            this.txtPgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPgHeight.Location = new System.Drawing.Point(192, 152);
            this.txtPgHeight.MaxLength = 4;
            this.txtPgHeight.Name = "txtPgHeight";
            this.txtPgHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPgHeight.Size = new System.Drawing.Size(96, 20);
            this.txtPgHeight.TabIndex = 38;
            this.txtPgHeight.Text = "300";
            this.txtPgHeight.TextChanged += new System.EventHandler(this.txtPgHeight_TextChanged);
            this.txtPgHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgHeight_KeyPress);
            // 
            // txtPgYpos
            // 
            this.txtPgYpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPgYpos.Location = new System.Drawing.Point(192, 104);
            this.txtPgYpos.MaxLength = 4;
            this.txtPgYpos.Name = "txtPgYpos";
            this.txtPgYpos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPgYpos.Size = new System.Drawing.Size(96, 20);
            this.txtPgYpos.TabIndex = 36;
            this.txtPgYpos.Text = "0";
            this.txtPgYpos.TextChanged += new System.EventHandler(this.txtPgYpos_TextChanged);
            this.txtPgYpos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgYpos_KeyPress);
            // 
            // txtPgXpos
            // 
            this.txtPgXpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPgXpos.Location = new System.Drawing.Point(192, 80);
            this.txtPgXpos.MaxLength = 4;
            this.txtPgXpos.Name = "txtPgXpos";
            this.txtPgXpos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPgXpos.Size = new System.Drawing.Size(96, 20);
            this.txtPgXpos.TabIndex = 35;
            this.txtPgXpos.Text = "0";
            this.txtPgXpos.TextChanged += new System.EventHandler(this.txtPgXpos_TextChanged);
            this.txtPgXpos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgXpos_KeyPress);
            // 
            // txtBarcodeWidth
            // 
            this.txtBarcodeWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarcodeWidth.Location = new System.Drawing.Point(144, 16);
            this.txtBarcodeWidth.Name = "txtBarcodeWidth";
            this.txtBarcodeWidth.Size = new System.Drawing.Size(96, 20);
            this.txtBarcodeWidth.TabIndex = 19;
            this.txtBarcodeWidth.Text = "10";
            // 
            // lblStation
            // 
            this.lblStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStation.Location = new System.Drawing.Point(424, 32);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(80, 16);
            this.lblStation.TabIndex = 17;
            this.lblStation.Text = "Printer Station";
            // 
            // cmbStation
            // 
            this.cmbStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStation.Items.AddRange(new object[] {
            "Receipt",
            "Journal"});
            this.cmbStation.Location = new System.Drawing.Point(512, 32);
            this.cmbStation.Name = "cmbStation";
            this.cmbStation.Size = new System.Drawing.Size(120, 21);
            this.cmbStation.TabIndex = 9;
            this.cmbStation.SelectedIndexChanged += new System.EventHandler(this.cmbStation_SelectedIndexChanged);
            // 
            // cmbSOType
            // 
            this.cmbSOType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSOType.Items.AddRange(new object[] {
            "CPCL",
            "ZPL"});
            this.cmbSOType.Location = new System.Drawing.Point(120, 21);
            this.cmbSOType.Name = "cmbSOType";
            this.cmbSOType.Size = new System.Drawing.Size(120, 21);
            this.cmbSOType.TabIndex = 1;
            this.cmbSOType.SelectedIndexChanged += new System.EventHandler(this.cmbSOType_SelectedIndexChanged);
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.Location = new System.Drawing.Point(120, 53);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(120, 21);
            this.cmbPrinter.TabIndex = 2;
            this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
            // 
            // lblSOType
            // 
            this.lblSOType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSOType.Location = new System.Drawing.Point(8, 21);
            this.lblSOType.Name = "lblSOType";
            this.lblSOType.Size = new System.Drawing.Size(112, 17);
            this.lblSOType.TabIndex = 21;
            this.lblSOType.Text = "Service Object Type";
            // 
            // lblPrnLogicalName
            // 
            this.lblPrnLogicalName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrnLogicalName.Location = new System.Drawing.Point(8, 53);
            this.lblPrnLogicalName.Name = "lblPrnLogicalName";
            this.lblPrnLogicalName.Size = new System.Drawing.Size(112, 35);
            this.lblPrnLogicalName.TabIndex = 22;
            this.lblPrnLogicalName.Text = "Printer Logical Name";
            // 
            // lblPrintData
            // 
            this.lblPrintData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintData.Location = new System.Drawing.Point(424, 50);
            this.lblPrintData.Name = "lblPrintData";
            this.lblPrintData.Size = new System.Drawing.Size(56, 16);
            this.lblPrintData.TabIndex = 23;
            this.lblPrintData.Text = "Print Data";
            // 
            // chkDeviceEnabled
            // 
            this.chkDeviceEnabled.Location = new System.Drawing.Point(288, 88);
            this.chkDeviceEnabled.Name = "chkDeviceEnabled";
            this.chkDeviceEnabled.Size = new System.Drawing.Size(104, 24);
            this.chkDeviceEnabled.TabIndex = 8;
            this.chkDeviceEnabled.Text = "Printer Enabled";
            this.chkDeviceEnabled.CheckedChanged += new System.EventHandler(this.chkDeviceEnabled_CheckedChanged);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(8, 88);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(56, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // chkAsync
            // 
            this.chkAsync.Location = new System.Drawing.Point(288, 64);
            this.chkAsync.Name = "chkAsync";
            this.chkAsync.Size = new System.Drawing.Size(88, 24);
            this.chkAsync.TabIndex = 7;
            this.chkAsync.Text = "Async Mode";
            this.chkAsync.CheckedChanged += new System.EventHandler(this.chkAsync_CheckedChanged);
            // 
            // grpOpen
            // 
            this.grpOpen.Controls.Add(this.txtPrintData);
            this.grpOpen.Controls.Add(this.lblUnit);
            this.grpOpen.Controls.Add(this.lblNote);
            this.grpOpen.Controls.Add(this.lblPrintData);
            this.grpOpen.Controls.Add(this.cmbStation);
            this.grpOpen.Controls.Add(this.lblStation);
            this.grpOpen.Controls.Add(this.grpPrinterOpen);
            this.grpOpen.Controls.Add(this.grpPrintManager);
            this.grpOpen.Controls.Add(this.txtPrintData1);
            this.grpOpen.Location = new System.Drawing.Point(3, 0);
            this.grpOpen.Name = "grpOpen";
            this.grpOpen.Size = new System.Drawing.Size(680, 144);
            this.grpOpen.TabIndex = 30;
            this.grpOpen.TabStop = false;
            // 
            // txtPrintData
            // 
            this.txtPrintData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrintData.Location = new System.Drawing.Point(432, 68);
            this.txtPrintData.Name = "txtPrintData";
            this.txtPrintData.Size = new System.Drawing.Size(242, 60);
            this.txtPrintData.TabIndex = 302;
            this.txtPrintData.Text = "";
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.ForeColor = System.Drawing.Color.DarkMagenta;
            this.lblUnit.Location = new System.Drawing.Point(476, 16);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(160, 16);
            this.lblUnit.TabIndex = 25;
            this.lblUnit.Text = "Note : Unit is Dots only";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.DarkMagenta;
            this.lblNote.Location = new System.Drawing.Point(432, 129);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(208, 17);
            this.lblNote.TabIndex = 24;
            this.lblNote.Text = "* Data may have Escape Sequence also";
            // 
            // grpPrinterOpen
            // 
            this.grpPrinterOpen.Controls.Add(this.btnNotSupported);
            this.grpPrinterOpen.Controls.Add(this.btnClose);
            this.grpPrinterOpen.Controls.Add(this.btnRelease);
            this.grpPrinterOpen.Controls.Add(this.chkDeviceEnabled);
            this.grpPrinterOpen.Controls.Add(this.btnOpen);
            this.grpPrinterOpen.Controls.Add(this.btnClaim);
            this.grpPrinterOpen.Controls.Add(this.cmbSOType);
            this.grpPrinterOpen.Controls.Add(this.cmbPrinter);
            this.grpPrinterOpen.Controls.Add(this.lblSOType);
            this.grpPrinterOpen.Controls.Add(this.lblPrnLogicalName);
            this.grpPrinterOpen.Controls.Add(this.chkAsync);
            this.grpPrinterOpen.Controls.Add(this.btnSetProp);
            this.grpPrinterOpen.Controls.Add(this.btnSOVersion);
            this.grpPrinterOpen.Location = new System.Drawing.Point(8, 8);
            this.grpPrinterOpen.Name = "grpPrinterOpen";
            this.grpPrinterOpen.Size = new System.Drawing.Size(416, 120);
            this.grpPrinterOpen.TabIndex = 0;
            this.grpPrinterOpen.TabStop = false;
            this.grpPrinterOpen.Text = "Printer Open";
            // 
            // btnNotSupported
            // 
            this.btnNotSupported.Location = new System.Drawing.Point(248, 40);
            this.btnNotSupported.Name = "btnNotSupported";
            this.btnNotSupported.Size = new System.Drawing.Size(160, 23);
            this.btnNotSupported.TabIndex = 91;
            this.btnNotSupported.Text = "Not Supported Methods";
            this.btnNotSupported.Click += new System.EventHandler(this.btnNotSupported_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(200, 88);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRelease
            // 
            this.btnRelease.Location = new System.Drawing.Point(136, 88);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(59, 23);
            this.btnRelease.TabIndex = 5;
            this.btnRelease.Text = "Release";
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // btnSetProp
            // 
            this.btnSetProp.Enabled = false;
            this.btnSetProp.Location = new System.Drawing.Point(248, 8);
            this.btnSetProp.Name = "btnSetProp";
            this.btnSetProp.Size = new System.Drawing.Size(84, 23);
            this.btnSetProp.TabIndex = 90;
            this.btnSetProp.Text = "Status Update";
            this.btnSetProp.Click += new System.EventHandler(this.btnSetProp_Click);
            // 
            // grpPrintManager
            // 
            this.grpPrintManager.Controls.Add(this.chkSndtoAnyPrn);
            this.grpPrintManager.Controls.Add(this.PortNumber);
            this.grpPrintManager.Controls.Add(this.lblPortNumber);
            this.grpPrintManager.Controls.Add(this.lblServerName);
            this.grpPrintManager.Controls.Add(this.ServerName);
            this.grpPrintManager.Controls.Add(this.PrnMgrEnable);
            this.grpPrintManager.Controls.Add(this.btnConnectServer);
            this.grpPrintManager.Location = new System.Drawing.Point(8, 8);
            this.grpPrintManager.Name = "grpPrintManager";
            this.grpPrintManager.Size = new System.Drawing.Size(392, 56);
            this.grpPrintManager.TabIndex = 301;
            this.grpPrintManager.TabStop = false;
            this.grpPrintManager.Text = "Print Manager";
            // 
            // chkSndtoAnyPrn
            // 
            this.chkSndtoAnyPrn.Enabled = false;
            this.chkSndtoAnyPrn.Location = new System.Drawing.Point(463, 27);
            this.chkSndtoAnyPrn.Name = "chkSndtoAnyPrn";
            this.chkSndtoAnyPrn.Size = new System.Drawing.Size(161, 16);
            this.chkSndtoAnyPrn.TabIndex = 7;
            this.chkSndtoAnyPrn.Text = "Let System Choose Printer";
            this.chkSndtoAnyPrn.CheckedChanged += new System.EventHandler(this.chkSndtoAnyPrn_CheckedChanged);
            // 
            // PortNumber
            // 
            this.PortNumber.Enabled = false;
            this.PortNumber.Location = new System.Drawing.Point(226, 29);
            this.PortNumber.Name = "PortNumber";
            this.PortNumber.Size = new System.Drawing.Size(56, 20);
            this.PortNumber.TabIndex = 5;
            this.PortNumber.Text = "9999";
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.Location = new System.Drawing.Point(225, 13);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(72, 16);
            this.lblPortNumber.TabIndex = 4;
            this.lblPortNumber.Text = "Port Number";
            // 
            // lblServerName
            // 
            this.lblServerName.Location = new System.Drawing.Point(95, 14);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(91, 16);
            this.lblServerName.TabIndex = 3;
            this.lblServerName.Text = "Server Name / IP";
            // 
            // ServerName
            // 
            this.ServerName.Enabled = false;
            this.ServerName.Location = new System.Drawing.Point(96, 29);
            this.ServerName.Name = "ServerName";
            this.ServerName.Size = new System.Drawing.Size(112, 20);
            this.ServerName.TabIndex = 2;
            // 
            // PrnMgrEnable
            // 
            this.PrnMgrEnable.Location = new System.Drawing.Point(16, 25);
            this.PrnMgrEnable.Name = "PrnMgrEnable";
            this.PrnMgrEnable.Size = new System.Drawing.Size(72, 16);
            this.PrnMgrEnable.TabIndex = 0;
            this.PrnMgrEnable.Text = "Enable";
            this.PrnMgrEnable.CheckedChanged += new System.EventHandler(this.PrnMgrEnable_CheckedChanged);
            // 
            // btnConnectServer
            // 
            this.btnConnectServer.Enabled = false;
            this.btnConnectServer.Location = new System.Drawing.Point(304, 22);
            this.btnConnectServer.Name = "btnConnectServer";
            this.btnConnectServer.Size = new System.Drawing.Size(136, 24);
            this.btnConnectServer.TabIndex = 6;
            this.btnConnectServer.Text = "Con&nect Server";
            this.btnConnectServer.Click += new System.EventHandler(this.btnConnectServer_Click);
            // 
            // txtPrintData1
            // 
            this.txtPrintData1.Location = new System.Drawing.Point(436, 72);
            this.txtPrintData1.Multiline = true;
            this.txtPrintData1.Name = "txtPrintData1";
            this.txtPrintData1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrintData1.Size = new System.Drawing.Size(183, 16);
            this.txtPrintData1.TabIndex = 10;
            this.txtPrintData.TextChanged += new System.EventHandler(this.txtPrintData_TextChanged);
            // 
            // sbRALREVEX
            // 
            this.sbRALREVEX.Location = new System.Drawing.Point(0, 661);
            this.sbRALREVEX.Name = "sbRALREVEX";
            this.sbRALREVEX.Size = new System.Drawing.Size(695, 21);
            this.sbRALREVEX.TabIndex = 31;
            this.sbRALREVEX.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.sbRALREVEX_PanelClick);
            // 
            // prov
            // 
            this.prov.ContainerControl = this;
            // 
            // PrinterStatus
            // 
            this.PrinterStatus.Location = new System.Drawing.Point(315, 566);
            this.PrinterStatus.Name = "PrinterStatus";
            this.PrinterStatus.Size = new System.Drawing.Size(329, 20);
            this.PrinterStatus.TabIndex = 301;
            // 
            // PrinterWarning
            // 
            this.PrinterWarning.Location = new System.Drawing.Point(314, 593);
            this.PrinterWarning.Name = "PrinterWarning";
            this.PrinterWarning.Size = new System.Drawing.Size(329, 20);
            this.PrinterWarning.TabIndex = 302;
            // 
            // retrieveStatistics
            // 
            this.retrieveStatistics.Location = new System.Drawing.Point(67, 580);
            this.retrieveStatistics.Name = "retrieveStatistics";
            this.retrieveStatistics.Size = new System.Drawing.Size(159, 23);
            this.retrieveStatistics.TabIndex = 303;
            this.retrieveStatistics.Text = "Retrieve Statistics";
            this.retrieveStatistics.UseVisualStyleBackColor = true;
            this.retrieveStatistics.Click += new System.EventHandler(this.btn_retrieveStatistics_Click);
            // 
            // RALREVEXTest
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(695, 682);
            this.Controls.Add(this.retrieveStatistics);
            this.Controls.Add(this.PrinterWarning);
            this.Controls.Add(this.PrinterStatus);
            this.Controls.Add(this.sbRALREVEX);
            this.Controls.Add(this.grpPageMode);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.grpOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "RALREVEXTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zebra OPOS Test Application";
            this.Load += new System.EventHandler(this.RALREVEX_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSet.ResumeLayout(false);
            this.grpSet.PerformLayout();
            this.grpCheck.ResumeLayout(false);
            this.grpRotate.ResumeLayout(false);
            this.grpBitmapPrint.ResumeLayout(false);
            this.grpPrintOptions.ResumeLayout(false);
            this.grpTransaction.ResumeLayout(false);
            this.grpBarcode.ResumeLayout(false);
            this.grpBarcode.PerformLayout();
            this.grpPageMode.ResumeLayout(false);
            this.grpPageMode.PerformLayout();
            this.grpOpen.ResumeLayout(false);
            this.grpOpen.PerformLayout();
            this.grpPrinterOpen.ResumeLayout(false);
            this.grpPrintManager.ResumeLayout(false);
            this.grpPrintManager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prov)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
