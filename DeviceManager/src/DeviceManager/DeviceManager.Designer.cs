using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Net.Sockets;

namespace DeviceManager
{
	public partial class DeviceManager : System.Windows.Forms.Form
	{
        /// <summary>
        /// Darkness spans -30 to 30, since the sign bit is set in the minimum's decimal array. The
        /// four port groups share one location.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceManager));
            this.tvListDevice = new System.Windows.Forms.TreeView();
            this.cntDropDownMenu = new System.Windows.Forms.ContextMenu();
            this.mnuAdd = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.imgListDalleNia = new System.Windows.Forms.ImageList(this.components);
            this.tbPOSPrinter = new System.Windows.Forms.ToolBar();
            this.tbtnAdd = new System.Windows.Forms.ToolBarButton();
            this.tbtnDelete = new System.Windows.Forms.ToolBarButton();
            this.tbtnFont = new System.Windows.Forms.ToolBarButton();
            this.tbtnHelp = new System.Windows.Forms.ToolBarButton();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.tabctrlMain = new System.Windows.Forms.TabControl();
            this.tabpageGeneral = new System.Windows.Forms.TabPage();
            this.btnPrevModel = new System.Windows.Forms.Button();
            this.btnNextGeneral = new System.Windows.Forms.Button();
            this.lblErrorMsg1 = new System.Windows.Forms.Label();
            this.grpPOSDevice = new System.Windows.Forms.GroupBox();
            this.txtLogicalName = new System.Windows.Forms.TextBox();
            this.lblPrinterModel = new System.Windows.Forms.Label();
            this.lblLogicalDeviceName = new System.Windows.Forms.Label();
            this.cmbDeviceName = new System.Windows.Forms.ComboBox();
            this.tabpageCommInterface = new System.Windows.Forms.TabPage();
            this.grpIP = new System.Windows.Forms.GroupBox();
            this.mkdIPAddress = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFriendlyName = new System.Windows.Forms.TextBox();
            this.lblIPSearch = new System.Windows.Forms.Label();
            this.btnIPSearch = new System.Windows.Forms.Button();
            this.cmbIPAddress = new System.Windows.Forms.ComboBox();
            this.txtPortNumber = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.lblDNSName = new System.Windows.Forms.Label();
            this.txtDNSName = new System.Windows.Forms.TextBox();
            this.lblpAddress = new System.Windows.Forms.Label();
            this.grpSerial = new System.Windows.Forms.GroupBox();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cmbFlowCtrl = new System.Windows.Forms.ComboBox();
            this.cmbStopBits = new System.Windows.Forms.ComboBox();
            this.cmbDataBits = new System.Windows.Forms.ComboBox();
            this.cmbBitsPerSec = new System.Windows.Forms.ComboBox();
            this.lblFlowCtrl = new System.Windows.Forms.Label();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.lblBitsPerSec = new System.Windows.Forms.Label();
            this.txtPortName = new System.Windows.Forms.TextBox();
            this.lblPortName = new System.Windows.Forms.Label();
            this.grpUSBConfiguaration = new System.Windows.Forms.GroupBox();
            this.btnUSBSearch = new System.Windows.Forms.Button();
            this.lstSelectedPrinter = new System.Windows.Forms.ListBox();
            this.lblAvailablePrinters = new System.Windows.Forms.Label();
            this.grpParallel = new System.Windows.Forms.GroupBox();
            this.cmbParallelPortName = new System.Windows.Forms.ComboBox();
            this.lblOutputBufferSize = new System.Windows.Forms.Label();
            this.txtParOutBufSize = new System.Windows.Forms.TextBox();
            this.lblParallelPortName = new System.Windows.Forms.Label();
            this.lblCommInterface = new System.Windows.Forms.Label();
            this.btnNextCommunication = new System.Windows.Forms.Button();
            this.btnPreviousCommunication = new System.Windows.Forms.Button();
            this.lblPortType = new System.Windows.Forms.Label();
            this.cmbPortType = new System.Windows.Forms.ComboBox();
            this.tabpageConfigSettings = new System.Windows.Forms.TabPage();
            this.lblConfigSettings = new System.Windows.Forms.Label();
            this.btnPreviousConfiguration = new System.Windows.Forms.Button();
            this.btnNextConfig = new System.Windows.Forms.Button();
            this.grpConfigSettings = new System.Windows.Forms.GroupBox();
            this.lblPollingIntervalUnit = new System.Windows.Forms.Label();
            this.lblPollingInterval = new System.Windows.Forms.Label();
            this.txtPollingInterval = new System.Windows.Forms.NumericUpDown();
            this.lblLabelHomeLeftUnit = new System.Windows.Forms.Label();
            this.lblPageWidthUnit = new System.Windows.Forms.Label();
            this.lblLabelHomeTopUnit = new System.Windows.Forms.Label();
            this.lblLabellengthUnit = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblDummy = new System.Windows.Forms.Label();
            this.txtLabelHomeTop = new System.Windows.Forms.TextBox();
            this.txtLabelHomeLeft = new System.Windows.Forms.TextBox();
            this.lblHomeLeft = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtLabelLength = new System.Windows.Forms.TextBox();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblOperationMode = new System.Windows.Forms.Label();
            this.lblMediaType = new System.Windows.Forms.Label();
            this.lblTrackingMode = new System.Windows.Forms.Label();
            this.cmbMediaType = new System.Windows.Forms.ComboBox();
            this.cmbOperationMode = new System.Windows.Forms.ComboBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.lblDarkness = new System.Windows.Forms.Label();
            this.txtDarkness = new System.Windows.Forms.NumericUpDown();
            this.lblPageWidth = new System.Windows.Forms.Label();
            this.txtPageWidth = new System.Windows.Forms.TextBox();
            this.lblPrintSpeed = new System.Windows.Forms.Label();
            this.cmbPrintSpeed = new System.Windows.Forms.ComboBox();
            this.grpForZPLValues = new System.Windows.Forms.GroupBox();
            this.chkEnableAuditLog = new System.Windows.Forms.CheckBox();
            this.chkMirrorImage = new System.Windows.Forms.CheckBox();
            this.chkIsCutterEquipped = new System.Windows.Forms.CheckBox();
            this.chkNotify = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.dmErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.cMnuFont = new System.Windows.Forms.ContextMenu();
            this.mnuFontAdd = new System.Windows.Forms.MenuItem();
            this.mnuFontDelete = new System.Windows.Forms.MenuItem();
            this.tvwFontInfo = new System.Windows.Forms.TreeView();
            this.grpFontInfo = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkCmbCharacterSet = new MyCheckedComboBox.CheckedComboBox();
            this.cmbRightToLeft = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.lblCharSet = new System.Windows.Forms.Label();
            this.cmbPrinterModel = new System.Windows.Forms.ComboBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDotWidth = new System.Windows.Forms.Label();
            this.lblDotGap = new System.Windows.Forms.Label();
            this.lblDotLineHeight = new System.Windows.Forms.Label();
            this.lblDotFontWidth = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblPrnModel = new System.Windows.Forms.Label();
            this.lblCharWidth = new System.Windows.Forms.Label();
            this.lblCharGap = new System.Windows.Forms.Label();
            this.lblLineHeight = new System.Windows.Forms.Label();
            this.lblFontHeight = new System.Windows.Forms.Label();
            this.lblFontWidth = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblFontName = new System.Windows.Forms.Label();
            this.txtCharWidth = new System.Windows.Forms.TextBox();
            this.txtInterGap = new System.Windows.Forms.TextBox();
            this.txtLineHeight = new System.Windows.Forms.TextBox();
            this.txtFontWidth = new System.Windows.Forms.TextBox();
            this.txtFontHeight = new System.Windows.Forms.TextBox();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.txtFontName = new System.Windows.Forms.TextBox();
            this.txtFontIndex = new System.Windows.Forms.TextBox();
            this.lblFontFace = new System.Windows.Forms.Label();
            this.grpKiosk = new System.Windows.Forms.GroupBox();
            this.grpCurrentPage = new System.Windows.Forms.GroupBox();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblRetractTimeout = new System.Windows.Forms.Label();
            this.radEjectCurrentPage = new System.Windows.Forms.RadioButton();
            this.radClearPresenter = new System.Windows.Forms.RadioButton();
            this.txtRetractTimeout = new System.Windows.Forms.TextBox();
            this.radRetractTimeout = new System.Windows.Forms.RadioButton();
            this.grpNewPage = new System.Windows.Forms.GroupBox();
            this.radDoNothing = new System.Windows.Forms.RadioButton();
            this.radRetractNewPage = new System.Windows.Forms.RadioButton();
            this.radEjectNewPage = new System.Windows.Forms.RadioButton();
            this.grpKioskValues = new System.Windows.Forms.GroupBox();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblUnit5 = new System.Windows.Forms.Label();
            this.lblWallCompensation = new System.Windows.Forms.Label();
            this.txtWallCompensation = new System.Windows.Forms.TextBox();
            this.lblUnit4 = new System.Windows.Forms.Label();
            this.lblAdditionalPresenterLength = new System.Windows.Forms.Label();
            this.txtPresentLength = new System.Windows.Forms.TextBox();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.lblPresenterLength = new System.Windows.Forms.Label();
            this.txtPresenterLoopLength = new System.Windows.Forms.TextBox();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblCutMargin = new System.Windows.Forms.Label();
            this.txtCutMargin = new System.Windows.Forms.TextBox();
            this.lblUncutAmount = new System.Windows.Forms.Label();
            this.txtUncutAmount = new System.Windows.Forms.TextBox();
            this.tabctrlMain.SuspendLayout();
            this.tabpageGeneral.SuspendLayout();
            this.grpPOSDevice.SuspendLayout();
            this.tabpageCommInterface.SuspendLayout();
            this.grpIP.SuspendLayout();
            this.grpSerial.SuspendLayout();
            this.grpUSBConfiguaration.SuspendLayout();
            this.grpParallel.SuspendLayout();
            this.tabpageConfigSettings.SuspendLayout();
            this.grpConfigSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPollingInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDarkness)).BeginInit();
            this.grpForZPLValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmErrorProvider)).BeginInit();
            this.grpFontInfo.SuspendLayout();
            this.grpKiosk.SuspendLayout();
            this.grpCurrentPage.SuspendLayout();
            this.grpNewPage.SuspendLayout();
            this.grpKioskValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvListDevice
            // 
            this.tvListDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvListDevice.BackColor = System.Drawing.SystemColors.Window;
            this.tvListDevice.ContextMenu = this.cntDropDownMenu;
            this.tvListDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tvListDevice.ImageIndex = 0;
            this.tvListDevice.ImageList = this.imgListDalleNia;
            this.tvListDevice.Location = new System.Drawing.Point(8, 63);
            this.tvListDevice.Name = "tvListDevice";
            this.tvListDevice.SelectedImageIndex = 0;
            this.tvListDevice.Size = new System.Drawing.Size(236, 370);
            this.tvListDevice.TabIndex = 8;
            this.tvListDevice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvListDevice_AfterSelect);
            this.tvListDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvListDevice_MouseDown);
            // 
            // cntDropDownMenu
            // 
            this.cntDropDownMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAdd,
            this.mnuDelete});
            this.cntDropDownMenu.Popup += new System.EventHandler(this.cntDropDownMenu_Popup);
            // 
            // mnuAdd
            // 
            this.mnuAdd.Index = 0;
            this.mnuAdd.Text = "Add";
            this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Index = 1;
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // imgListDalleNia
            // 
            this.imgListDalleNia.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListDalleNia.ImageStream")));
            this.imgListDalleNia.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListDalleNia.Images.SetKeyName(0, "");
            this.imgListDalleNia.Images.SetKeyName(1, "");
            this.imgListDalleNia.Images.SetKeyName(2, "");
            this.imgListDalleNia.Images.SetKeyName(3, "");
            this.imgListDalleNia.Images.SetKeyName(4, "");
            // 
            // tbPOSPrinter
            // 
            this.tbPOSPrinter.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbPOSPrinter.AutoSize = false;
            this.tbPOSPrinter.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbtnAdd,
            this.tbtnDelete,
            this.tbtnFont,
            this.tbtnHelp});
            this.tbPOSPrinter.Divider = false;
            this.tbPOSPrinter.Dock = System.Windows.Forms.DockStyle.None;
            this.tbPOSPrinter.DropDownArrows = true;
            this.tbPOSPrinter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPOSPrinter.ImageList = this.imgList;
            this.tbPOSPrinter.Location = new System.Drawing.Point(8, 7);
            this.tbPOSPrinter.Name = "tbPOSPrinter";
            this.tbPOSPrinter.ShowToolTips = true;
            this.tbPOSPrinter.Size = new System.Drawing.Size(702, 57);
            this.tbPOSPrinter.TabIndex = 1;
            this.tbPOSPrinter.Wrappable = false;
            this.tbPOSPrinter.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbPOSPrinter_ButtonClick);
            // 
            // tbtnAdd
            // 
            this.tbtnAdd.ImageIndex = 4;
            this.tbtnAdd.Name = "tbtnAdd";
            this.tbtnAdd.Text = "   Add  ";
            this.tbtnAdd.ToolTipText = "Add a new device";
            // 
            // tbtnDelete
            // 
            this.tbtnDelete.ImageIndex = 1;
            this.tbtnDelete.Name = "tbtnDelete";
            this.tbtnDelete.Text = "Delete";
            this.tbtnDelete.ToolTipText = "Remove selected device";
            // 
            // tbtnFont
            // 
            this.tbtnFont.ImageIndex = 3;
            this.tbtnFont.Name = "tbtnFont";
            this.tbtnFont.Text = "Font";
            this.tbtnFont.ToolTipText = "Edit/View Font";
            // 
            // tbtnHelp
            // 
            this.tbtnHelp.ImageIndex = 2;
            this.tbtnHelp.Name = "tbtnHelp";
            this.tbtnHelp.Text = "About";
            this.tbtnHelp.ToolTipText = "About ";
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            this.imgList.Images.SetKeyName(3, "");
            this.imgList.Images.SetKeyName(4, "");
            // 
            // tabctrlMain
            // 
            this.tabctrlMain.Controls.Add(this.tabpageGeneral);
            this.tabctrlMain.Controls.Add(this.tabpageCommInterface);
            this.tabctrlMain.Controls.Add(this.tabpageConfigSettings);
            this.tabctrlMain.ItemSize = new System.Drawing.Size(49, 20);
            this.tabctrlMain.Location = new System.Drawing.Point(248, 67);
            this.tabctrlMain.Name = "tabctrlMain";
            this.tabctrlMain.SelectedIndex = 0;
            this.tabctrlMain.Size = new System.Drawing.Size(511, 370);
            this.tabctrlMain.TabIndex = 10;
            this.tabctrlMain.Tag = "";
            this.tabctrlMain.SelectedIndexChanged += new System.EventHandler(this.tabctrlMain_SelectedIndexChanged);
            // 
            // tabpageGeneral
            // 
            this.tabpageGeneral.Controls.Add(this.btnPrevModel);
            this.tabpageGeneral.Controls.Add(this.btnNextGeneral);
            this.tabpageGeneral.Controls.Add(this.lblErrorMsg1);
            this.tabpageGeneral.Controls.Add(this.grpPOSDevice);
            this.tabpageGeneral.Location = new System.Drawing.Point(4, 24);
            this.tabpageGeneral.Name = "tabpageGeneral";
            this.tabpageGeneral.Size = new System.Drawing.Size(503, 342);
            this.tabpageGeneral.TabIndex = 0;
            this.tabpageGeneral.Text = "General";
            // 
            // btnPrevModel
            // 
            this.btnPrevModel.Enabled = false;
            this.btnPrevModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPrevModel.Location = new System.Drawing.Point(304, 307);
            this.btnPrevModel.Name = "btnPrevModel";
            this.btnPrevModel.Size = new System.Drawing.Size(81, 24);
            this.btnPrevModel.TabIndex = 52;
            this.btnPrevModel.Text = "Previous";
            // 
            // btnNextGeneral
            // 
            this.btnNextGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnNextGeneral.Location = new System.Drawing.Point(392, 307);
            this.btnNextGeneral.Name = "btnNextGeneral";
            this.btnNextGeneral.Size = new System.Drawing.Size(56, 24);
            this.btnNextGeneral.TabIndex = 14;
            this.btnNextGeneral.Text = "Next";
            this.btnNextGeneral.Click += new System.EventHandler(this.btnNextGeneral_Click);
            // 
            // lblErrorMsg1
            // 
            this.lblErrorMsg1.ForeColor = System.Drawing.Color.Blue;
            this.lblErrorMsg1.Location = new System.Drawing.Point(16, 432);
            this.lblErrorMsg1.Name = "lblErrorMsg1";
            this.lblErrorMsg1.Size = new System.Drawing.Size(368, 23);
            this.lblErrorMsg1.TabIndex = 14;
            this.lblErrorMsg1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // grpPOSDevice
            // 
            this.grpPOSDevice.Controls.Add(this.txtLogicalName);
            this.grpPOSDevice.Controls.Add(this.lblPrinterModel);
            this.grpPOSDevice.Controls.Add(this.lblLogicalDeviceName);
            this.grpPOSDevice.Controls.Add(this.cmbDeviceName);
            this.grpPOSDevice.Location = new System.Drawing.Point(8, 8);
            this.grpPOSDevice.Name = "grpPOSDevice";
            this.grpPOSDevice.Size = new System.Drawing.Size(448, 280);
            this.grpPOSDevice.TabIndex = 8;
            this.grpPOSDevice.TabStop = false;
            // 
            // txtLogicalName
            // 
            this.txtLogicalName.Location = new System.Drawing.Point(176, 56);
            this.txtLogicalName.MaxLength = 100;
            this.txtLogicalName.Name = "txtLogicalName";
            this.txtLogicalName.Size = new System.Drawing.Size(192, 20);
            this.txtLogicalName.TabIndex = 2;
            this.txtLogicalName.TextChanged += new System.EventHandler(this.txtLogicalName_TextChanged);
            this.txtLogicalName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogicalName_KeyPress);
            // 
            // lblPrinterModel
            // 
            this.lblPrinterModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPrinterModel.Location = new System.Drawing.Point(48, 23);
            this.lblPrinterModel.Name = "lblPrinterModel";
            this.lblPrinterModel.Size = new System.Drawing.Size(96, 23);
            this.lblPrinterModel.TabIndex = 8;
            this.lblPrinterModel.Text = "Printer Model";
            // 
            // lblLogicalDeviceName
            // 
            this.lblLogicalDeviceName.Location = new System.Drawing.Point(48, 60);
            this.lblLogicalDeviceName.Name = "lblLogicalDeviceName";
            this.lblLogicalDeviceName.Size = new System.Drawing.Size(120, 44);
            this.lblLogicalDeviceName.TabIndex = 8;
            this.lblLogicalDeviceName.Text = "Logical Device Name";
            // 
            // cmbDeviceName
            // 
            this.cmbDeviceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceName.ItemHeight = 13;
            this.cmbDeviceName.Location = new System.Drawing.Point(176, 21);
            this.cmbDeviceName.Name = "cmbDeviceName";
            this.cmbDeviceName.Size = new System.Drawing.Size(192, 21);
            this.cmbDeviceName.Sorted = true;
            this.cmbDeviceName.TabIndex = 1;
            this.cmbDeviceName.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceName_SelectedIndexChanged);
            this.cmbDeviceName.SelectedValueChanged += new System.EventHandler(this.cmbDeviceName_SelectedValueChanged);
            // 
            // tabpageCommInterface
            // 
            this.tabpageCommInterface.Controls.Add(this.grpIP);
            this.tabpageCommInterface.Controls.Add(this.grpSerial);
            this.tabpageCommInterface.Controls.Add(this.grpUSBConfiguaration);
            this.tabpageCommInterface.Controls.Add(this.grpParallel);
            this.tabpageCommInterface.Controls.Add(this.lblCommInterface);
            this.tabpageCommInterface.Controls.Add(this.btnNextCommunication);
            this.tabpageCommInterface.Controls.Add(this.btnPreviousCommunication);
            this.tabpageCommInterface.Controls.Add(this.lblPortType);
            this.tabpageCommInterface.Controls.Add(this.cmbPortType);
            this.tabpageCommInterface.Location = new System.Drawing.Point(4, 24);
            this.tabpageCommInterface.Name = "tabpageCommInterface";
            this.tabpageCommInterface.Size = new System.Drawing.Size(503, 342);
            this.tabpageCommInterface.TabIndex = 1;
            this.tabpageCommInterface.Text = "Communication Interfaces";
            this.tabpageCommInterface.Visible = false;
            // 
            // grpIP
            // 
            this.grpIP.Controls.Add(this.mkdIPAddress);
            this.grpIP.Controls.Add(this.label1);
            this.grpIP.Controls.Add(this.txtFriendlyName);
            this.grpIP.Controls.Add(this.lblIPSearch);
            this.grpIP.Controls.Add(this.btnIPSearch);
            this.grpIP.Controls.Add(this.cmbIPAddress);
            this.grpIP.Controls.Add(this.txtPortNumber);
            this.grpIP.Controls.Add(this.lblPortNo);
            this.grpIP.Controls.Add(this.lblDNSName);
            this.grpIP.Controls.Add(this.txtDNSName);
            this.grpIP.Controls.Add(this.lblpAddress);
            this.grpIP.Location = new System.Drawing.Point(30, 60);
            this.grpIP.Name = "grpIP";
            this.grpIP.Size = new System.Drawing.Size(448, 211);
            this.grpIP.TabIndex = 24;
            this.grpIP.TabStop = false;
            this.grpIP.Text = "IP Configuration";
            // 
            // mkdIPAddress
            // 
            this.mkdIPAddress.Location = new System.Drawing.Point(167, 158);
            this.mkdIPAddress.Name = "mkdIPAddress";
            this.mkdIPAddress.Size = new System.Drawing.Size(90, 20);
            this.mkdIPAddress.TabIndex = 4;
            this.mkdIPAddress.Visible = false;
            this.mkdIPAddress.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.IPAddress_TypeValidationCompleted);
            this.mkdIPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IPAddress_key_enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(47, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 9;
            this.label1.Text = "Friendly Name";
            this.label1.Visible = false;
            // 
            // txtFriendlyName
            // 
            this.txtFriendlyName.Location = new System.Drawing.Point(166, 126);
            this.txtFriendlyName.MaxLength = 50;
            this.txtFriendlyName.Name = "txtFriendlyName";
            this.txtFriendlyName.Size = new System.Drawing.Size(192, 20);
            this.txtFriendlyName.TabIndex = 10;
            this.txtFriendlyName.Visible = false;
            // 
            // lblIPSearch
            // 
            this.lblIPSearch.ForeColor = System.Drawing.Color.Blue;
            this.lblIPSearch.Location = new System.Drawing.Point(56, 157);
            this.lblIPSearch.Name = "lblIPSearch";
            this.lblIPSearch.Size = new System.Drawing.Size(100, 23);
            this.lblIPSearch.TabIndex = 8;
            // 
            // btnIPSearch
            // 
            this.btnIPSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnIPSearch.Location = new System.Drawing.Point(366, 22);
            this.btnIPSearch.Name = "btnIPSearch";
            this.btnIPSearch.Size = new System.Drawing.Size(74, 24);
            this.btnIPSearch.TabIndex = 5;
            this.btnIPSearch.Text = "Search";
            this.btnIPSearch.Click += new System.EventHandler(this.btnIPSearch_Click);
            // 
            // cmbIPAddress
            // 
            this.cmbIPAddress.Location = new System.Drawing.Point(167, 22);
            this.cmbIPAddress.Name = "cmbIPAddress";
            this.cmbIPAddress.Size = new System.Drawing.Size(193, 21);
            this.cmbIPAddress.TabIndex = 11;
            this.cmbIPAddress.SelectedIndexChanged += new System.EventHandler(this.cmbIPAddress_SelectedIndexChanged);
            this.cmbIPAddress.TextChanged += new System.EventHandler(this.cmbIPAddress_TextChanged);
            this.cmbIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIPAddress_KeyPress);
            // 
            // txtPortNumber
            // 
            this.txtPortNumber.Location = new System.Drawing.Point(167, 56);
            this.txtPortNumber.MaxLength = 6;
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Size = new System.Drawing.Size(192, 20);
            this.txtPortNumber.TabIndex = 6;
            this.txtPortNumber.TextChanged += new System.EventHandler(this.txtPortNumber_TextChanged);
            this.txtPortNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPortNumber_KeyPress);
            // 
            // lblPortNo
            // 
            this.lblPortNo.Location = new System.Drawing.Point(48, 56);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(104, 24);
            this.lblPortNo.TabIndex = 5;
            this.lblPortNo.Text = "Port Number";
            // 
            // lblDNSName
            // 
            this.lblDNSName.Location = new System.Drawing.Point(48, 92);
            this.lblDNSName.Name = "lblDNSName";
            this.lblDNSName.Size = new System.Drawing.Size(104, 24);
            this.lblDNSName.TabIndex = 4;
            this.lblDNSName.Text = "DNS Name";
            // 
            // txtDNSName
            // 
            this.txtDNSName.Location = new System.Drawing.Point(167, 89);
            this.txtDNSName.MaxLength = 50;
            this.txtDNSName.Name = "txtDNSName";
            this.txtDNSName.Size = new System.Drawing.Size(192, 20);
            this.txtDNSName.TabIndex = 7;
            this.txtDNSName.TextChanged += new System.EventHandler(this.txtDNSName_TextChanged);
            this.txtDNSName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDNSName_KeyPress);
            // 
            // lblpAddress
            // 
            this.lblpAddress.Location = new System.Drawing.Point(48, 24);
            this.lblpAddress.Name = "lblpAddress";
            this.lblpAddress.Size = new System.Drawing.Size(72, 16);
            this.lblpAddress.TabIndex = 2;
            this.lblpAddress.Text = "IP Address";
            // 
            // grpSerial
            // 
            this.grpSerial.Controls.Add(this.cmbPortName);
            this.grpSerial.Controls.Add(this.cmbParity);
            this.grpSerial.Controls.Add(this.lblParity);
            this.grpSerial.Controls.Add(this.cmbFlowCtrl);
            this.grpSerial.Controls.Add(this.cmbStopBits);
            this.grpSerial.Controls.Add(this.cmbDataBits);
            this.grpSerial.Controls.Add(this.cmbBitsPerSec);
            this.grpSerial.Controls.Add(this.lblFlowCtrl);
            this.grpSerial.Controls.Add(this.lblStopBits);
            this.grpSerial.Controls.Add(this.lblDataBits);
            this.grpSerial.Controls.Add(this.lblBitsPerSec);
            this.grpSerial.Controls.Add(this.txtPortName);
            this.grpSerial.Controls.Add(this.lblPortName);
            this.grpSerial.Location = new System.Drawing.Point(30, 60);
            this.grpSerial.Name = "grpSerial";
            this.grpSerial.Size = new System.Drawing.Size(447, 218);
            this.grpSerial.TabIndex = 50;
            this.grpSerial.TabStop = false;
            this.grpSerial.Text = "Serial Configuration";
            // 
            // cmbPortName
            // 
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.Location = new System.Drawing.Point(184, 24);
            this.cmbPortName.MaxLength = 6;
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new System.Drawing.Size(192, 21);
            this.cmbPortName.TabIndex = 5;
            this.cmbPortName.SelectedIndexChanged += new System.EventHandler(this.cmbPortName_SelectedIndexChanged);
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.ItemHeight = 13;
            this.cmbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.cmbParity.Location = new System.Drawing.Point(184, 151);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(192, 21);
            this.cmbParity.TabIndex = 9;
            this.cmbParity.SelectedIndexChanged += new System.EventHandler(this.cmbParity_SelectedIndexChanged);
            // 
            // lblParity
            // 
            this.lblParity.Location = new System.Drawing.Point(48, 152);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(112, 16);
            this.lblParity.TabIndex = 21;
            this.lblParity.Text = constParity;
            // 
            // cmbFlowCtrl
            // 
            this.cmbFlowCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlowCtrl.ItemHeight = 13;
            this.cmbFlowCtrl.Items.AddRange(new object[] {
            "None",
            "Xon / Xoff",
            "Hardware"});
            this.cmbFlowCtrl.Location = new System.Drawing.Point(184, 183);
            this.cmbFlowCtrl.Name = "cmbFlowCtrl";
            this.cmbFlowCtrl.Size = new System.Drawing.Size(192, 21);
            this.cmbFlowCtrl.TabIndex = 10;
            this.cmbFlowCtrl.SelectedIndexChanged += new System.EventHandler(this.cmbFlowCtrl_SelectedIndexChanged);
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.ItemHeight = 13;
            this.cmbStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbStopBits.Location = new System.Drawing.Point(184, 119);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new System.Drawing.Size(192, 21);
            this.cmbStopBits.TabIndex = 8;
            this.cmbStopBits.SelectedIndexChanged += new System.EventHandler(this.cmbStopBits_SelectedIndexChanged);
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.ItemHeight = 13;
            this.cmbDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbDataBits.Location = new System.Drawing.Point(184, 87);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(192, 21);
            this.cmbDataBits.TabIndex = 7;
            this.cmbDataBits.SelectedIndexChanged += new System.EventHandler(this.cmbDataBits_SelectedIndexChanged);
            // 
            // cmbBitsPerSec
            // 
            this.cmbBitsPerSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitsPerSec.ItemHeight = 13;
            this.cmbBitsPerSec.Items.AddRange(new object[] {
            "110",
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.cmbBitsPerSec.Location = new System.Drawing.Point(184, 55);
            this.cmbBitsPerSec.Name = "cmbBitsPerSec";
            this.cmbBitsPerSec.Size = new System.Drawing.Size(192, 21);
            this.cmbBitsPerSec.TabIndex = 6;
            this.cmbBitsPerSec.SelectedIndexChanged += new System.EventHandler(this.cmbBitsPerSec_SelectedIndexChanged);
            // 
            // lblFlowCtrl
            // 
            this.lblFlowCtrl.Location = new System.Drawing.Point(48, 184);
            this.lblFlowCtrl.Name = "lblFlowCtrl";
            this.lblFlowCtrl.Size = new System.Drawing.Size(112, 16);
            this.lblFlowCtrl.TabIndex = 16;
            this.lblFlowCtrl.Text = "Flow Control";
            // 
            // lblStopBits
            // 
            this.lblStopBits.Location = new System.Drawing.Point(48, 120);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(112, 16);
            this.lblStopBits.TabIndex = 15;
            this.lblStopBits.Text = "Stop Bits";
            // 
            // lblDataBits
            // 
            this.lblDataBits.Location = new System.Drawing.Point(48, 88);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(112, 16);
            this.lblDataBits.TabIndex = 14;
            this.lblDataBits.Text = "Data Bits";
            // 
            // lblBitsPerSec
            // 
            this.lblBitsPerSec.Location = new System.Drawing.Point(48, 56);
            this.lblBitsPerSec.Name = "lblBitsPerSec";
            this.lblBitsPerSec.Size = new System.Drawing.Size(112, 16);
            this.lblBitsPerSec.TabIndex = 13;
            this.lblBitsPerSec.Text = "Bits Per Second";
            // 
            // txtPortName
            // 
            this.txtPortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPortName.Location = new System.Drawing.Point(184, 24);
            this.txtPortName.MaxLength = 5;
            this.txtPortName.Name = "txtPortName";
            this.txtPortName.Size = new System.Drawing.Size(192, 20);
            this.txtPortName.TabIndex = 3;
            this.txtPortName.Text = "COM1";
            // 
            // lblPortName
            // 
            this.lblPortName.Location = new System.Drawing.Point(48, 24);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new System.Drawing.Size(112, 16);
            this.lblPortName.TabIndex = 11;
            this.lblPortName.Text = "Port Name";
            // 
            // grpUSBConfiguaration
            // 
            this.grpUSBConfiguaration.Controls.Add(this.btnUSBSearch);
            this.grpUSBConfiguaration.Controls.Add(this.lstSelectedPrinter);
            this.grpUSBConfiguaration.Controls.Add(this.lblAvailablePrinters);
            this.grpUSBConfiguaration.Location = new System.Drawing.Point(30, 60);
            this.grpUSBConfiguaration.Name = "grpUSBConfiguaration";
            this.grpUSBConfiguaration.Size = new System.Drawing.Size(448, 208);
            this.grpUSBConfiguaration.TabIndex = 27;
            this.grpUSBConfiguaration.TabStop = false;
            this.grpUSBConfiguaration.Text = "USB Configuration";
            // 
            // btnUSBSearch
            // 
            this.btnUSBSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnUSBSearch.Location = new System.Drawing.Point(328, 39);
            this.btnUSBSearch.Name = "btnUSBSearch";
            this.btnUSBSearch.Size = new System.Drawing.Size(72, 24);
            this.btnUSBSearch.TabIndex = 2;
            this.btnUSBSearch.Text = "&Search";
            this.btnUSBSearch.Click += new System.EventHandler(this.btnUSBSearch_Click);
            // 
            // lstSelectedPrinter
            // 
            this.lstSelectedPrinter.HorizontalScrollbar = true;
            this.lstSelectedPrinter.Location = new System.Drawing.Point(48, 38);
            this.lstSelectedPrinter.Name = "lstSelectedPrinter";
            this.lstSelectedPrinter.Size = new System.Drawing.Size(272, 56);
            this.lstSelectedPrinter.TabIndex = 1;
            this.lstSelectedPrinter.SelectedIndexChanged += new System.EventHandler(this.lstSelectedPrinter_SelectedIndexChanged);
            this.lstSelectedPrinter.Enter += new System.EventHandler(this.lstSelectedPrinter_Enter);

            // 
            // lblAvailablePrinters
            // 
            this.lblAvailablePrinters.Location = new System.Drawing.Point(48, 19);
            this.lblAvailablePrinters.Name = "lblAvailablePrinters";
            this.lblAvailablePrinters.Size = new System.Drawing.Size(128, 16);
            this.lblAvailablePrinters.TabIndex = 0;
            this.lblAvailablePrinters.Text = "Available Printer(s)";
            // 
            // grpParallel
            // 
            this.grpParallel.Controls.Add(this.cmbParallelPortName);
            this.grpParallel.Controls.Add(this.lblOutputBufferSize);
            this.grpParallel.Controls.Add(this.txtParOutBufSize);
            this.grpParallel.Controls.Add(this.lblParallelPortName);
            this.grpParallel.Location = new System.Drawing.Point(30, 60);
            this.grpParallel.Name = "grpParallel";
            this.grpParallel.Size = new System.Drawing.Size(448, 210);
            this.grpParallel.TabIndex = 25;
            this.grpParallel.TabStop = false;
            this.grpParallel.Text = "Parallel Configuration";
            // 
            // cmbParallelPortName
            // 
            this.cmbParallelPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParallelPortName.ItemHeight = 13;
            this.cmbParallelPortName.Location = new System.Drawing.Point(184, 24);
            this.cmbParallelPortName.Name = "cmbParallelPortName";
            this.cmbParallelPortName.Size = new System.Drawing.Size(192, 21);
            this.cmbParallelPortName.TabIndex = 3;
            this.cmbParallelPortName.SelectedIndexChanged += new System.EventHandler(this.cmbParallelPortName_SelectedIndexChanged);
            // 
            // lblOutputBufferSize
            // 
            this.lblOutputBufferSize.Location = new System.Drawing.Point(48, 56);
            this.lblOutputBufferSize.Name = "lblOutputBufferSize";
            this.lblOutputBufferSize.Size = new System.Drawing.Size(103, 16);
            this.lblOutputBufferSize.TabIndex = 4;
            this.lblOutputBufferSize.Text = "Output Buffer Size";
            // 
            // txtParOutBufSize
            // 
            this.txtParOutBufSize.Location = new System.Drawing.Point(184, 56);
            this.txtParOutBufSize.MaxLength = 4;
            this.txtParOutBufSize.Name = "txtParOutBufSize";
            this.txtParOutBufSize.Size = new System.Drawing.Size(192, 20);
            this.txtParOutBufSize.TabIndex = 5;
            this.txtParOutBufSize.TextChanged += new System.EventHandler(this.txtParOutBufSize_TextChanged);
            this.txtParOutBufSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParOutBufSize_KeyPress);
            // 
            // lblParallelPortName
            // 
            this.lblParallelPortName.Location = new System.Drawing.Point(48, 24);
            this.lblParallelPortName.Name = "lblParallelPortName";
            this.lblParallelPortName.Size = new System.Drawing.Size(72, 16);
            this.lblParallelPortName.TabIndex = 2;
            this.lblParallelPortName.Text = "Port Name";
            // 
            // lblCommInterface
            // 
            this.lblCommInterface.ForeColor = System.Drawing.Color.Blue;
            this.lblCommInterface.Location = new System.Drawing.Point(16, 304);
            this.lblCommInterface.Name = "lblCommInterface";
            this.lblCommInterface.Size = new System.Drawing.Size(288, 23);
            this.lblCommInterface.TabIndex = 53;
            // 
            // btnNextCommunication
            // 
            this.btnNextCommunication.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnNextCommunication.Location = new System.Drawing.Point(392, 307);
            this.btnNextCommunication.Name = "btnNextCommunication";
            this.btnNextCommunication.Size = new System.Drawing.Size(56, 24);
            this.btnNextCommunication.TabIndex = 52;
            this.btnNextCommunication.Text = "Next";
            this.btnNextCommunication.Click += new System.EventHandler(this.btnNextCommunication_Click);
            // 
            // btnPreviousCommunication
            // 
            this.btnPreviousCommunication.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPreviousCommunication.Location = new System.Drawing.Point(304, 307);
            this.btnPreviousCommunication.Name = "btnPreviousCommunication";
            this.btnPreviousCommunication.Size = new System.Drawing.Size(81, 24);
            this.btnPreviousCommunication.TabIndex = 51;
            this.btnPreviousCommunication.Text = "Previous";
            this.btnPreviousCommunication.Click += new System.EventHandler(this.btnPreviousCommunication_Click);
            // 
            // lblPortType
            // 
            this.lblPortType.Location = new System.Drawing.Point(56, 16);
            this.lblPortType.Name = "lblPortType";
            this.lblPortType.Size = new System.Drawing.Size(112, 23);
            this.lblPortType.TabIndex = 1;
            this.lblPortType.Text = "Port Type";
            // 
            // cmbPortType
            // 
            this.cmbPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortType.ItemHeight = 13;
            this.cmbPortType.Items.AddRange(new object[] {
            constBluetooth,
            constIPPort,
            constParallel,
            constSerialPort,
            constUSB});
            this.cmbPortType.Location = new System.Drawing.Point(192, 16);
            this.cmbPortType.Name = "cmbPortType";
            this.cmbPortType.Size = new System.Drawing.Size(193, 21);
            this.cmbPortType.TabIndex = 3;
            this.cmbPortType.SelectedIndexChanged += new System.EventHandler(this.cmbPortType_SelectedIndexChanged);
            // 
            // tabpageConfigSettings
            // 
            this.tabpageConfigSettings.Controls.Add(this.lblConfigSettings);
            this.tabpageConfigSettings.Controls.Add(this.btnPreviousConfiguration);
            this.tabpageConfigSettings.Controls.Add(this.btnNextConfig);
            this.tabpageConfigSettings.Controls.Add(this.grpConfigSettings);
            this.tabpageConfigSettings.Location = new System.Drawing.Point(4, 24);
            this.tabpageConfigSettings.Name = "tabpageConfigSettings";
            this.tabpageConfigSettings.Size = new System.Drawing.Size(503, 342);
            this.tabpageConfigSettings.TabIndex = 2;
            this.tabpageConfigSettings.Text = "Configuration Settings";
            this.tabpageConfigSettings.Visible = false;
            this.tabpageConfigSettings.Click += new System.EventHandler(this.tabpageConfigSettings_Click);
            // 
            // lblConfigSettings
            // 
            this.lblConfigSettings.ForeColor = System.Drawing.Color.Blue;
            this.lblConfigSettings.Location = new System.Drawing.Point(16, 304);
            this.lblConfigSettings.Name = "lblConfigSettings";
            this.lblConfigSettings.Size = new System.Drawing.Size(288, 23);
            this.lblConfigSettings.TabIndex = 20;
            // 
            // btnPreviousConfiguration
            // 
            this.btnPreviousConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPreviousConfiguration.Location = new System.Drawing.Point(304, 307);
            this.btnPreviousConfiguration.Name = "btnPreviousConfiguration";
            this.btnPreviousConfiguration.Size = new System.Drawing.Size(81, 24);
            this.btnPreviousConfiguration.TabIndex = 50;
            this.btnPreviousConfiguration.Text = "Previous";
            this.btnPreviousConfiguration.Click += new System.EventHandler(this.btnPreviousConfiguration_Click);
            // 
            // btnNextConfig
            // 
            this.btnNextConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnNextConfig.Location = new System.Drawing.Point(392, 307);
            this.btnNextConfig.Name = "btnNextConfig";
            this.btnNextConfig.Size = new System.Drawing.Size(56, 24);
            this.btnNextConfig.TabIndex = 53;
            this.btnNextConfig.Text = "Next";
            this.btnNextConfig.Click += new System.EventHandler(this.btnNextConfig_Click);
            // 
            // grpConfigSettings
            // 
            this.grpConfigSettings.Controls.Add(this.lblPollingIntervalUnit);
            this.grpConfigSettings.Controls.Add(this.lblPollingInterval);
            this.grpConfigSettings.Controls.Add(this.txtPollingInterval);
            this.grpConfigSettings.Controls.Add(this.lblLabelHomeLeftUnit);
            this.grpConfigSettings.Controls.Add(this.lblPageWidthUnit);
            this.grpConfigSettings.Controls.Add(this.lblLabelHomeTopUnit);
            this.grpConfigSettings.Controls.Add(this.lblLabellengthUnit);
            this.grpConfigSettings.Controls.Add(this.lblUnits);
            this.grpConfigSettings.Controls.Add(this.lblDummy);
            this.grpConfigSettings.Controls.Add(this.txtLabelHomeTop);
            this.grpConfigSettings.Controls.Add(this.txtLabelHomeLeft);
            this.grpConfigSettings.Controls.Add(this.lblHomeLeft);
            this.grpConfigSettings.Controls.Add(this.lblLength);
            this.grpConfigSettings.Controls.Add(this.txtLabelLength);
            this.grpConfigSettings.Controls.Add(this.cmbUnits);
            this.grpConfigSettings.Controls.Add(this.lblOperationMode);
            this.grpConfigSettings.Controls.Add(this.lblMediaType);
            this.grpConfigSettings.Controls.Add(this.lblTrackingMode);
            this.grpConfigSettings.Controls.Add(this.cmbMediaType);
            this.grpConfigSettings.Controls.Add(this.cmbOperationMode);
            this.grpConfigSettings.Controls.Add(this.cmbMode);
            this.grpConfigSettings.Controls.Add(this.lblDarkness);
            this.grpConfigSettings.Controls.Add(this.txtDarkness);
            this.grpConfigSettings.Controls.Add(this.lblPageWidth);
            this.grpConfigSettings.Controls.Add(this.txtPageWidth);
            this.grpConfigSettings.Controls.Add(this.lblPrintSpeed);
            this.grpConfigSettings.Controls.Add(this.cmbPrintSpeed);
            this.grpConfigSettings.Controls.Add(this.grpForZPLValues);
            this.grpConfigSettings.Location = new System.Drawing.Point(8, 8);
            this.grpConfigSettings.Name = "grpConfigSettings";
            this.grpConfigSettings.Size = new System.Drawing.Size(448, 293);
            this.grpConfigSettings.TabIndex = 16;
            this.grpConfigSettings.TabStop = false;
            // 
            // lblPollingIntervalUnit
            // 
            this.lblPollingIntervalUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblPollingIntervalUnit.ForeColor = System.Drawing.Color.Black;
            this.lblPollingIntervalUnit.Location = new System.Drawing.Point(390, 184);
            this.lblPollingIntervalUnit.Name = "lblPollingIntervalUnit";
            this.lblPollingIntervalUnit.Size = new System.Drawing.Size(50, 22);
            this.lblPollingIntervalUnit.TabIndex = 33;
            this.lblPollingIntervalUnit.Text = "sec(s)";
            // 
            // lblPollingInterval
            // 
            this.lblPollingInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblPollingInterval.Location = new System.Drawing.Point(256, 184);
            this.lblPollingInterval.Name = "lblPollingInterval";
            this.lblPollingInterval.Size = new System.Drawing.Size(80, 47);
            this.lblPollingInterval.TabIndex = 31;
            this.lblPollingInterval.Text = "Polling Interval";
            // 
            // txtPollingInterval
            // 
            this.txtPollingInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txtPollingInterval.Location = new System.Drawing.Point(336, 184);
            this.txtPollingInterval.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.txtPollingInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPollingInterval.Name = "txtPollingInterval";
            this.txtPollingInterval.Size = new System.Drawing.Size(48, 18);
            this.txtPollingInterval.TabIndex = 32;
            this.txtPollingInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPollingInterval.ValueChanged += new System.EventHandler(this.txtPollingInterval_ValueChanged);
            this.txtPollingInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPollingInterval_KeyPress);
            // 
            // lblLabelHomeLeftUnit
            // 
            this.lblLabelHomeLeftUnit.ForeColor = System.Drawing.Color.Black;
            this.lblLabelHomeLeftUnit.Location = new System.Drawing.Point(200, 248);
            this.lblLabelHomeLeftUnit.Name = "lblLabelHomeLeftUnit";
            this.lblLabelHomeLeftUnit.Size = new System.Drawing.Size(40, 20);
            this.lblLabelHomeLeftUnit.TabIndex = 30;
            // 
            // lblPageWidthUnit
            // 
            this.lblPageWidthUnit.ForeColor = System.Drawing.Color.Black;
            this.lblPageWidthUnit.Location = new System.Drawing.Point(200, 216);
            this.lblPageWidthUnit.Name = "lblPageWidthUnit";
            this.lblPageWidthUnit.Size = new System.Drawing.Size(40, 20);
            this.lblPageWidthUnit.TabIndex = 29;
            // 
            // lblLabelHomeTopUnit
            // 
            this.lblLabelHomeTopUnit.ForeColor = System.Drawing.Color.Black;
            this.lblLabelHomeTopUnit.Location = new System.Drawing.Point(200, 184);
            this.lblLabelHomeTopUnit.Name = "lblLabelHomeTopUnit";
            this.lblLabelHomeTopUnit.Size = new System.Drawing.Size(40, 20);
            this.lblLabelHomeTopUnit.TabIndex = 28;
            // 
            // lblLabellengthUnit
            // 
            this.lblLabellengthUnit.ForeColor = System.Drawing.Color.Black;
            this.lblLabellengthUnit.Location = new System.Drawing.Point(200, 152);
            this.lblLabellengthUnit.Name = "lblLabellengthUnit";
            this.lblLabellengthUnit.Size = new System.Drawing.Size(40, 20);
            this.lblLabellengthUnit.TabIndex = 27;
            // 
            // lblUnits
            // 
            this.lblUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblUnits.Location = new System.Drawing.Point(16, 123);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(88, 23);
            this.lblUnits.TabIndex = 26;
            this.lblUnits.Text = "Units";
            // 
            // lblDummy
            // 
            this.lblDummy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblDummy.Location = new System.Drawing.Point(16, 245);
            this.lblDummy.Name = "lblDummy";
            this.lblDummy.Size = new System.Drawing.Size(96, 35);
            this.lblDummy.TabIndex = 24;
            this.lblDummy.Text = "Label Home (Top)";
            // 
            // txtLabelHomeTop
            // 
            this.txtLabelHomeTop.Location = new System.Drawing.Point(112, 248);
            this.txtLabelHomeTop.MaxLength = 5;
            this.txtLabelHomeTop.Name = "txtLabelHomeTop";
            this.txtLabelHomeTop.Size = new System.Drawing.Size(72, 20);
            this.txtLabelHomeTop.TabIndex = 8;
            this.txtLabelHomeTop.TextChanged += new System.EventHandler(this.txtLabelHomeTop_TextChanged);
            this.txtLabelHomeTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLabelHomeTop_KeyPress);
            // 
            // txtLabelHomeLeft
            // 
            this.txtLabelHomeLeft.Location = new System.Drawing.Point(112, 216);
            this.txtLabelHomeLeft.MaxLength = 5;
            this.txtLabelHomeLeft.Name = "txtLabelHomeLeft";
            this.txtLabelHomeLeft.Size = new System.Drawing.Size(72, 20);
            this.txtLabelHomeLeft.TabIndex = 7;
            this.txtLabelHomeLeft.TextChanged += new System.EventHandler(this.txtLabelHomeLeft_TextChanged);
            this.txtLabelHomeLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLabelHomeLeft_KeyPress);
            // 
            // lblHomeLeft
            // 
            this.lblHomeLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblHomeLeft.Location = new System.Drawing.Point(16, 211);
            this.lblHomeLeft.Name = "lblHomeLeft";
            this.lblHomeLeft.Size = new System.Drawing.Size(91, 37);
            this.lblHomeLeft.TabIndex = 21;
            this.lblHomeLeft.Text = "Label Home (Left)";
            // 
            // lblLength
            // 
            this.lblLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblLength.Location = new System.Drawing.Point(16, 184);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(91, 20);
            this.lblLength.TabIndex = 0;
            this.lblLength.Text = "Label Height";
            // 
            // txtLabelLength
            // 
            this.txtLabelLength.Location = new System.Drawing.Point(112, 184);
            this.txtLabelLength.MaxLength = 6;
            this.txtLabelLength.Name = "txtLabelLength";
            this.txtLabelLength.Size = new System.Drawing.Size(72, 20);
            this.txtLabelLength.TabIndex = 6;
            this.txtLabelLength.TextChanged += new System.EventHandler(this.txtLabelLength_TextChanged);
            this.txtLabelLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLabelLength_KeyPress);
            // 
            // cmbUnits
            // 
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.Items.AddRange(new object[] {
            "Cm",
            "Dots",
            "Inches",
            "Mm"});
            this.cmbUnits.Location = new System.Drawing.Point(112, 120);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(72, 21);
            this.cmbUnits.TabIndex = 4;
            this.cmbUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnits_SelectedIndexChanged);
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblOperationMode.Location = new System.Drawing.Point(16, 84);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(88, 44);
            this.lblOperationMode.TabIndex = 10;
            this.lblOperationMode.Text = "Operation Mode";
            // 
            // lblMediaType
            // 
            this.lblMediaType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblMediaType.Location = new System.Drawing.Point(16, 24);
            this.lblMediaType.Name = "lblMediaType";
            this.lblMediaType.Size = new System.Drawing.Size(88, 23);
            this.lblMediaType.TabIndex = 6;
            this.lblMediaType.Text = "Media Type";
            // 
            // lblTrackingMode
            // 
            this.lblTrackingMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblTrackingMode.Location = new System.Drawing.Point(16, 52);
            this.lblTrackingMode.Name = "lblTrackingMode";
            this.lblTrackingMode.Size = new System.Drawing.Size(88, 40);
            this.lblTrackingMode.TabIndex = 8;
            this.lblTrackingMode.Text = "Tracking Mode";
            // 
            // cmbMediaType
            // 
            this.cmbMediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediaType.Items.AddRange(new object[] {
            "Direct Thermal",
            "Thermal Transfer"});
            this.cmbMediaType.Location = new System.Drawing.Point(112, 24);
            this.cmbMediaType.Name = "cmbMediaType";
            this.cmbMediaType.Size = new System.Drawing.Size(176, 21);
            this.cmbMediaType.TabIndex = 1;
            this.cmbMediaType.SelectedIndexChanged += new System.EventHandler(this.cmbMediaType_SelectedIndexChanged);
            // 
            // cmbOperationMode
            // 
            this.cmbOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperationMode.Items.AddRange(new object[] {
            "Tear Off",
            "Rewind",
            "Peel Off",
            "Applicator"});
            this.cmbOperationMode.Location = new System.Drawing.Point(112, 88);
            this.cmbOperationMode.Name = "cmbOperationMode";
            this.cmbOperationMode.Size = new System.Drawing.Size(176, 21);
            this.cmbOperationMode.TabIndex = 3;
            this.cmbOperationMode.SelectedIndexChanged += new System.EventHandler(this.cmbOperationMode_SelectedIndexChanged);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.ItemHeight = 13;
            this.cmbMode.Items.AddRange(new object[] {
            "Continuous",
            "Non Continuous",
            "Non Continuous Mark Sensing"});
            this.cmbMode.Location = new System.Drawing.Point(112, 56);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(176, 21);
            this.cmbMode.TabIndex = 2;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // lblDarkness
            // 
            this.lblDarkness.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblDarkness.Location = new System.Drawing.Point(256, 155);
            this.lblDarkness.Name = "lblDarkness";
            this.lblDarkness.Size = new System.Drawing.Size(74, 23);
            this.lblDarkness.TabIndex = 4;
            this.lblDarkness.Text = "Darkness";
            // 
            // txtDarkness
            // 
            this.txtDarkness.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txtDarkness.Location = new System.Drawing.Point(336, 155);
            this.txtDarkness.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtDarkness.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.txtDarkness.Name = "txtDarkness";
            this.txtDarkness.Size = new System.Drawing.Size(48, 18);
            this.txtDarkness.TabIndex = 15;
            this.txtDarkness.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.txtDarkness.ValueChanged += new System.EventHandler(this.txtDarkness_ValueChanged);
            this.txtDarkness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDarkness_KeyPress);
            // 
            // lblPageWidth
            // 
            this.lblPageWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblPageWidth.Location = new System.Drawing.Point(16, 152);
            this.lblPageWidth.Name = "lblPageWidth";
            this.lblPageWidth.Size = new System.Drawing.Size(80, 20);
            this.lblPageWidth.TabIndex = 1;
            this.lblPageWidth.Text = "Label Width";
            // 
            // txtPageWidth
            // 
            this.txtPageWidth.Location = new System.Drawing.Point(112, 152);
            this.txtPageWidth.MaxLength = 6;
            this.txtPageWidth.Name = "txtPageWidth";
            this.txtPageWidth.Size = new System.Drawing.Size(72, 20);
            this.txtPageWidth.TabIndex = 5;
            this.txtPageWidth.TextChanged += new System.EventHandler(this.txtPageWidth_TextChanged);
            this.txtPageWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageWidth_KeyPress);
            // 
            // lblPrintSpeed
            // 
            this.lblPrintSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblPrintSpeed.Location = new System.Drawing.Point(256, 120);
            this.lblPrintSpeed.Name = "lblPrintSpeed";
            this.lblPrintSpeed.Size = new System.Drawing.Size(64, 42);
            this.lblPrintSpeed.TabIndex = 16;
            this.lblPrintSpeed.Text = "Print Speed";
            // 
            // cmbPrintSpeed
            // 
            this.cmbPrintSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintSpeed.Location = new System.Drawing.Point(336, 120);
            this.cmbPrintSpeed.Name = "cmbPrintSpeed";
            this.cmbPrintSpeed.Size = new System.Drawing.Size(96, 21);
            this.cmbPrintSpeed.TabIndex = 16;
            this.cmbPrintSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbPrintSpeed_SelectedIndexChanged);
            // 
            // grpForZPLValues
            // 
            this.grpForZPLValues.Controls.Add(this.chkEnableAuditLog);
            this.grpForZPLValues.Controls.Add(this.chkMirrorImage);
            this.grpForZPLValues.Controls.Add(this.chkIsCutterEquipped);
            this.grpForZPLValues.Controls.Add(this.chkNotify);
            this.grpForZPLValues.Location = new System.Drawing.Point(296, 11);
            this.grpForZPLValues.Name = "grpForZPLValues";
            this.grpForZPLValues.Size = new System.Drawing.Size(144, 106);
            this.grpForZPLValues.TabIndex = 9;
            this.grpForZPLValues.TabStop = false;
            // 
            // chkEnableAuditLog
            // 
            this.chkEnableAuditLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.chkEnableAuditLog.Location = new System.Drawing.Point(16, 7);
            this.chkEnableAuditLog.Name = "chkEnableAuditLog";
            this.chkEnableAuditLog.Size = new System.Drawing.Size(128, 29);
            this.chkEnableAuditLog.TabIndex = 13;
            this.chkEnableAuditLog.Text = "Enable Audit Log";
            this.chkEnableAuditLog.CheckedChanged += new System.EventHandler(this.chkEnableAuditLog_CheckedChanged);
            // 
            // chkMirrorImage
            // 
            this.chkMirrorImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.chkMirrorImage.Location = new System.Drawing.Point(16, 35);
            this.chkMirrorImage.Name = "chkMirrorImage";
            this.chkMirrorImage.Size = new System.Drawing.Size(120, 20);
            this.chkMirrorImage.TabIndex = 10;
            this.chkMirrorImage.Text = "Mirror Image";
            this.chkMirrorImage.CheckedChanged += new System.EventHandler(this.chkMirrorImage_CheckedChanged);
            this.chkMirrorImage.CheckStateChanged += new System.EventHandler(this.chkMirrorImage_CheckStateChanged);
            // 
            // chkIsCutterEquipped
            // 
            this.chkIsCutterEquipped.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.chkIsCutterEquipped.Location = new System.Drawing.Point(16, 57);
            this.chkIsCutterEquipped.Name = "chkIsCutterEquipped";
            this.chkIsCutterEquipped.Size = new System.Drawing.Size(120, 18);
            this.chkIsCutterEquipped.TabIndex = 11;
            this.chkIsCutterEquipped.Text = "Printer has cutter ";
            this.chkIsCutterEquipped.CheckedChanged += new System.EventHandler(this.chkIsCutterEquipped_CheckedChanged);
            this.chkIsCutterEquipped.CheckStateChanged += new System.EventHandler(this.chkIsCutterEquipped_CheckStateChanged);
            // 
            // chkNotify
            // 
            this.chkNotify.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.chkNotify.Location = new System.Drawing.Point(16, 80);
            this.chkNotify.Name = "chkNotify";
            this.chkNotify.Size = new System.Drawing.Size(120, 21);
            this.chkNotify.TabIndex = 12;
            this.chkNotify.Text = "Notify Tear Off";
            this.chkNotify.CheckedChanged += new System.EventHandler(this.chkNotify_CheckedChanged);
            this.chkNotify.CheckStateChanged += new System.EventHandler(this.chkNotify_CheckStateChanged);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(551, 443);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(60, 24);
            this.btnApply.TabIndex = 15;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(16, 448);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(512, 32);
            this.lblErrorMsg.TabIndex = 12;
            // 
            // dmErrorProvider
            // 
            this.dmErrorProvider.ContainerControl = this;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(638, 443);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 24);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cMnuFont
            // 
            this.cMnuFont.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFontAdd,
            this.mnuFontDelete});
            this.cMnuFont.Popup += new System.EventHandler(this.cMnuFont_Popup);
            // 
            // mnuFontAdd
            // 
            this.mnuFontAdd.Index = 0;
            this.mnuFontAdd.Text = "Add Font";
            this.mnuFontAdd.Click += new System.EventHandler(this.mnuFontAdd_Click);
            // 
            // mnuFontDelete
            // 
            this.mnuFontDelete.Index = 1;
            this.mnuFontDelete.Text = "Delete Font";
            this.mnuFontDelete.Click += new System.EventHandler(this.mnuFontDelete_Click);
            // 
            // tvwFontInfo
            // 
            this.tvwFontInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvwFontInfo.BackColor = System.Drawing.SystemColors.Window;
            this.tvwFontInfo.ContextMenu = this.cMnuFont;
            this.tvwFontInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tvwFontInfo.ImageIndex = 0;
            this.tvwFontInfo.ImageList = this.imgListDalleNia;
            this.tvwFontInfo.Location = new System.Drawing.Point(8, 64);
            this.tvwFontInfo.Name = "tvwFontInfo";
            this.tvwFontInfo.SelectedImageIndex = 0;
            this.tvwFontInfo.Size = new System.Drawing.Size(236, 370);
            this.tvwFontInfo.TabIndex = 36;
            this.tvwFontInfo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwFontInfo_AfterSelect);
            this.tvwFontInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwFontInfo_MouseDown);
            // 
            // grpFontInfo
            // 
            this.grpFontInfo.Controls.Add(this.btnSave);
            this.grpFontInfo.Controls.Add(this.chkCmbCharacterSet);
            this.grpFontInfo.Controls.Add(this.cmbRightToLeft);
            this.grpFontInfo.Controls.Add(this.lblDirection);
            this.grpFontInfo.Controls.Add(this.lblCharSet);
            this.grpFontInfo.Controls.Add(this.cmbPrinterModel);
            this.grpFontInfo.Controls.Add(this.btnReset);
            this.grpFontInfo.Controls.Add(this.lblDotWidth);
            this.grpFontInfo.Controls.Add(this.lblDotGap);
            this.grpFontInfo.Controls.Add(this.lblDotLineHeight);
            this.grpFontInfo.Controls.Add(this.lblDotFontWidth);
            this.grpFontInfo.Controls.Add(this.lblUnit);
            this.grpFontInfo.Controls.Add(this.lblPrnModel);
            this.grpFontInfo.Controls.Add(this.lblCharWidth);
            this.grpFontInfo.Controls.Add(this.lblCharGap);
            this.grpFontInfo.Controls.Add(this.lblLineHeight);
            this.grpFontInfo.Controls.Add(this.lblFontHeight);
            this.grpFontInfo.Controls.Add(this.lblFontWidth);
            this.grpFontInfo.Controls.Add(this.lblFontSize);
            this.grpFontInfo.Controls.Add(this.lblFontName);
            this.grpFontInfo.Controls.Add(this.txtCharWidth);
            this.grpFontInfo.Controls.Add(this.txtInterGap);
            this.grpFontInfo.Controls.Add(this.txtLineHeight);
            this.grpFontInfo.Controls.Add(this.txtFontWidth);
            this.grpFontInfo.Controls.Add(this.txtFontHeight);
            this.grpFontInfo.Controls.Add(this.txtFontSize);
            this.grpFontInfo.Controls.Add(this.txtFontName);
            this.grpFontInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.grpFontInfo.Location = new System.Drawing.Point(248, 64);
            this.grpFontInfo.Name = "grpFontInfo";
            this.grpFontInfo.Size = new System.Drawing.Size(503, 363);
            this.grpFontInfo.TabIndex = 35;
            this.grpFontInfo.TabStop = false;
            this.grpFontInfo.Text = "Printer Font Information";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(328, 339);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 24);
            this.btnSave.TabIndex = 70;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkCmbCharacterSet
            // 
            this.chkCmbCharacterSet.CheckOnClick = true;
            this.chkCmbCharacterSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.chkCmbCharacterSet.FormattingEnabled = true;
            this.chkCmbCharacterSet.Location = new System.Drawing.Point(232, 60);
            this.chkCmbCharacterSet.Name = "chkCmbCharacterSet";
            this.chkCmbCharacterSet.Size = new System.Drawing.Size(191, 19);
            this.chkCmbCharacterSet.TabIndex = 79;
            this.chkCmbCharacterSet.ValueSeparator = ", ";
            // 
            // cmbRightToLeft
            // 
            this.cmbRightToLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRightToLeft.ItemHeight = 13;
            this.cmbRightToLeft.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbRightToLeft.Location = new System.Drawing.Point(232, 312);
            this.cmbRightToLeft.Name = "cmbRightToLeft";
            this.cmbRightToLeft.Size = new System.Drawing.Size(128, 21);
            this.cmbRightToLeft.TabIndex = 78;
            // 
            // lblDirection
            // 
            this.lblDirection.Location = new System.Drawing.Point(48, 312);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(120, 16);
            this.lblDirection.TabIndex = 76;
            this.lblDirection.Text = "Right To Left";
            // 
            // lblCharSet
            // 
            this.lblCharSet.Location = new System.Drawing.Point(48, 56);
            this.lblCharSet.Name = "lblCharSet";
            this.lblCharSet.Size = new System.Drawing.Size(144, 16);
            this.lblCharSet.TabIndex = 74;
            this.lblCharSet.Text = "Character Set Number";
            // 
            // cmbPrinterModel
            // 
            this.cmbPrinterModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterModel.ItemHeight = 13;
            this.cmbPrinterModel.Items.AddRange(new object[] {
            constCPCLPrinter,
            constZPLPrinter});
            this.cmbPrinterModel.Location = new System.Drawing.Point(232, 24);
            this.cmbPrinterModel.Name = "cmbPrinterModel";
            this.cmbPrinterModel.Size = new System.Drawing.Size(192, 21);
            this.cmbPrinterModel.TabIndex = 47;
            this.cmbPrinterModel.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterModel_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(400, 339);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 24);
            this.btnReset.TabIndex = 71;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDotWidth
            // 
            this.lblDotWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDotWidth.Location = new System.Drawing.Point(384, 280);
            this.lblDotWidth.Name = "lblDotWidth";
            this.lblDotWidth.Size = new System.Drawing.Size(32, 22);
            this.lblDotWidth.TabIndex = 69;
            this.lblDotWidth.Text = "dots";
            // 
            // lblDotGap
            // 
            this.lblDotGap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDotGap.Location = new System.Drawing.Point(384, 248);
            this.lblDotGap.Name = "lblDotGap";
            this.lblDotGap.Size = new System.Drawing.Size(32, 22);
            this.lblDotGap.TabIndex = 68;
            this.lblDotGap.Text = "dots";
            // 
            // lblDotLineHeight
            // 
            this.lblDotLineHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDotLineHeight.Location = new System.Drawing.Point(384, 216);
            this.lblDotLineHeight.Name = "lblDotLineHeight";
            this.lblDotLineHeight.Size = new System.Drawing.Size(32, 22);
            this.lblDotLineHeight.TabIndex = 67;
            this.lblDotLineHeight.Text = "dots";
            // 
            // lblDotFontWidth
            // 
            this.lblDotFontWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDotFontWidth.Location = new System.Drawing.Point(384, 184);
            this.lblDotFontWidth.Name = "lblDotFontWidth";
            this.lblDotFontWidth.Size = new System.Drawing.Size(32, 21);
            this.lblDotFontWidth.TabIndex = 66;
            this.lblDotFontWidth.Text = "dots";
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(384, 152);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(32, 22);
            this.lblUnit.TabIndex = 65;
            this.lblUnit.Text = "dots";
            // 
            // lblPrnModel
            // 
            this.lblPrnModel.Location = new System.Drawing.Point(48, 24);
            this.lblPrnModel.Name = "lblPrnModel";
            this.lblPrnModel.Size = new System.Drawing.Size(80, 16);
            this.lblPrnModel.TabIndex = 64;
            this.lblPrnModel.Text = "Printer Model";
            // 
            // lblCharWidth
            // 
            this.lblCharWidth.Location = new System.Drawing.Point(48, 280);
            this.lblCharWidth.Name = "lblCharWidth";
            this.lblCharWidth.Size = new System.Drawing.Size(127, 16);
            this.lblCharWidth.TabIndex = 63;
            this.lblCharWidth.Text = "Total Character Width";
            // 
            // lblCharGap
            // 
            this.lblCharGap.Location = new System.Drawing.Point(48, 248);
            this.lblCharGap.Name = "lblCharGap";
            this.lblCharGap.Size = new System.Drawing.Size(127, 16);
            this.lblCharGap.TabIndex = 62;
            this.lblCharGap.Text = "Inter Character Gap";
            // 
            // lblLineHeight
            // 
            this.lblLineHeight.Location = new System.Drawing.Point(48, 216);
            this.lblLineHeight.Name = "lblLineHeight";
            this.lblLineHeight.Size = new System.Drawing.Size(96, 16);
            this.lblLineHeight.TabIndex = 61;
            this.lblLineHeight.Text = "Line Height";
            // 
            // lblFontHeight
            // 
            this.lblFontHeight.Location = new System.Drawing.Point(48, 152);
            this.lblFontHeight.Name = "lblFontHeight";
            this.lblFontHeight.Size = new System.Drawing.Size(96, 16);
            this.lblFontHeight.TabIndex = 60;
            this.lblFontHeight.Text = "Font Height";
            // 
            // lblFontWidth
            // 
            this.lblFontWidth.Location = new System.Drawing.Point(48, 184);
            this.lblFontWidth.Name = "lblFontWidth";
            this.lblFontWidth.Size = new System.Drawing.Size(96, 16);
            this.lblFontWidth.TabIndex = 59;
            this.lblFontWidth.Text = "Font Width";
            // 
            // lblFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(48, 120);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(56, 16);
            this.lblFontSize.TabIndex = 58;
            this.lblFontSize.Text = "Font Size";
            // 
            // lblFontName
            // 
            this.lblFontName.Location = new System.Drawing.Point(48, 88);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(160, 16);
            this.lblFontName.TabIndex = 57;
            this.lblFontName.Text = "Font TypeFace (Font Name)";
            // 
            // txtCharWidth
            // 
            this.txtCharWidth.Location = new System.Drawing.Point(232, 280);
            this.txtCharWidth.MaxLength = 2;
            this.txtCharWidth.Name = "txtCharWidth";
            this.txtCharWidth.Size = new System.Drawing.Size(128, 18);
            this.txtCharWidth.TabIndex = 55;
            this.txtCharWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCharWidth_KeyDown);
            this.txtCharWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCharWidth_KeyPress);
            // 
            // txtInterGap
            // 
            this.txtInterGap.Location = new System.Drawing.Point(232, 248);
            this.txtInterGap.MaxLength = 2;
            this.txtInterGap.Name = "txtInterGap";
            this.txtInterGap.Size = new System.Drawing.Size(128, 18);
            this.txtInterGap.TabIndex = 54;
            this.txtInterGap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInterGap_KeyDown);
            this.txtInterGap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterGap_KeyPress);
            // 
            // txtLineHeight
            // 
            this.txtLineHeight.Location = new System.Drawing.Point(232, 216);
            this.txtLineHeight.MaxLength = 2;
            this.txtLineHeight.Name = "txtLineHeight";
            this.txtLineHeight.Size = new System.Drawing.Size(128, 18);
            this.txtLineHeight.TabIndex = 53;
            this.txtLineHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLineHeight_KeyDown);
            this.txtLineHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLineHeight_KeyPress);
            // 
            // txtFontWidth
            // 
            this.txtFontWidth.Location = new System.Drawing.Point(232, 184);
            this.txtFontWidth.MaxLength = 2;
            this.txtFontWidth.Name = "txtFontWidth";
            this.txtFontWidth.Size = new System.Drawing.Size(128, 18);
            this.txtFontWidth.TabIndex = 52;
            this.txtFontWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFontWidth_KeyDown);
            this.txtFontWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFontWidth_KeyPress);
            // 
            // txtFontHeight
            // 
            this.txtFontHeight.Location = new System.Drawing.Point(232, 152);
            this.txtFontHeight.MaxLength = 2;
            this.txtFontHeight.Name = "txtFontHeight";
            this.txtFontHeight.Size = new System.Drawing.Size(128, 18);
            this.txtFontHeight.TabIndex = 51;
            this.txtFontHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFontHeight_KeyDown);
            this.txtFontHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFontHeight_KeyPress);
            // 
            // txtFontSize
            // 
            this.txtFontSize.Location = new System.Drawing.Point(232, 120);
            this.txtFontSize.MaxLength = 2;
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(192, 18);
            this.txtFontSize.TabIndex = 50;
            this.txtFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFontSize_KeyDown);
            this.txtFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFontSize_KeyPress);
            // 
            // txtFontName
            // 
            this.txtFontName.Location = new System.Drawing.Point(232, 88);
            this.txtFontName.Name = "txtFontName";
            this.txtFontName.Size = new System.Drawing.Size(192, 18);
            this.txtFontName.TabIndex = 49;
            this.txtFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFontName_KeyDown);
            this.txtFontName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFontName_KeyPress);

            // 
            // txtFontIndex
            // 
            this.txtFontIndex.Location = new System.Drawing.Point(0, 0);
            this.txtFontIndex.Name = "txtFontIndex";
            this.txtFontIndex.Size = new System.Drawing.Size(100, 20);
            this.txtFontIndex.TabIndex = 0;
            // 
            // lblFontFace
            // 
            this.lblFontFace.Location = new System.Drawing.Point(0, 0);
            this.lblFontFace.Name = "lblFontFace";
            this.lblFontFace.Size = new System.Drawing.Size(100, 23);
            this.lblFontFace.TabIndex = 0;
            // 
            // grpKiosk
            // 
            this.grpKiosk.Controls.Add(this.grpCurrentPage);
            this.grpKiosk.Controls.Add(this.grpNewPage);
            this.grpKiosk.Controls.Add(this.grpKioskValues);
            this.grpKiosk.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.grpKiosk.Location = new System.Drawing.Point(248, 91);
            this.grpKiosk.Name = "grpKiosk";
            this.grpKiosk.Size = new System.Drawing.Size(496, 282);
            this.grpKiosk.TabIndex = 37;
            this.grpKiosk.TabStop = false;
            this.grpKiosk.Text = "Kiosk Properties";
            this.grpKiosk.Visible = false;
            // 
            // grpCurrentPage
            // 
            this.grpCurrentPage.Controls.Add(this.lblSec);
            this.grpCurrentPage.Controls.Add(this.lblRetractTimeout);
            this.grpCurrentPage.Controls.Add(this.radEjectCurrentPage);
            this.grpCurrentPage.Controls.Add(this.radClearPresenter);
            this.grpCurrentPage.Controls.Add(this.txtRetractTimeout);
            this.grpCurrentPage.Controls.Add(this.radRetractTimeout);
            this.grpCurrentPage.Location = new System.Drawing.Point(7, 64);
            this.grpCurrentPage.Name = "grpCurrentPage";
            this.grpCurrentPage.Size = new System.Drawing.Size(434, 64);
            this.grpCurrentPage.TabIndex = 1;
            this.grpCurrentPage.TabStop = false;
            this.grpCurrentPage.Text = "Current Page";
            // 
            // lblSec
            // 
            this.lblSec.Location = new System.Drawing.Point(392, 17);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(40, 15);
            this.lblSec.TabIndex = 6;
            this.lblSec.Text = "sec(s)";
            // 
            // lblRetractTimeout
            // 
            this.lblRetractTimeout.Location = new System.Drawing.Point(176, 17);
            this.lblRetractTimeout.Name = "lblRetractTimeout";
            this.lblRetractTimeout.Size = new System.Drawing.Size(100, 15);
            this.lblRetractTimeout.TabIndex = 5;
            this.lblRetractTimeout.Text = "Retract Timeout";
            // 
            // radEjectCurrentPage
            // 
            this.radEjectCurrentPage.Location = new System.Drawing.Point(179, 41);
            this.radEjectCurrentPage.Name = "radEjectCurrentPage";
            this.radEjectCurrentPage.Size = new System.Drawing.Size(144, 20);
            this.radEjectCurrentPage.TabIndex = 4;
            this.radEjectCurrentPage.Text = "Eject Current Page";
            this.radEjectCurrentPage.Visible = false;
            // 
            // radClearPresenter
            // 
            this.radClearPresenter.Location = new System.Drawing.Point(16, 37);
            this.radClearPresenter.Name = "radClearPresenter";
            this.radClearPresenter.Size = new System.Drawing.Size(144, 20);
            this.radClearPresenter.TabIndex = 3;
            this.radClearPresenter.Text = "Clear Presenter";
            // 
            // txtRetractTimeout
            // 
            this.txtRetractTimeout.Location = new System.Drawing.Point(296, 14);
            this.txtRetractTimeout.MaxLength = 3;
            this.txtRetractTimeout.Name = "txtRetractTimeout";
            this.txtRetractTimeout.Size = new System.Drawing.Size(72, 18);
            this.txtRetractTimeout.TabIndex = 2;
            this.txtRetractTimeout.Text = "0";
            this.txtRetractTimeout.TextChanged += new System.EventHandler(this.txtRetractTimeout_TextChanged);
            this.txtRetractTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRetractTimeout_KeyDown);
            this.txtRetractTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRetractTimeout_KeyPress);
            this.txtRetractTimeout.Leave += new System.EventHandler(this.txtRetractTimeout_Leave);
            // 
            // radRetractTimeout
            // 
            this.radRetractTimeout.Checked = true;
            this.radRetractTimeout.Location = new System.Drawing.Point(16, 17);
            this.radRetractTimeout.Name = "radRetractTimeout";
            this.radRetractTimeout.Size = new System.Drawing.Size(144, 22);
            this.radRetractTimeout.TabIndex = 1;
            this.radRetractTimeout.TabStop = true;
            this.radRetractTimeout.Text = "Retract upon Timeout";
            this.radRetractTimeout.CheckedChanged += new System.EventHandler(this.radRetractTimeout_CheckedChanged);
            // 
            // grpNewPage
            // 
            this.grpNewPage.Controls.Add(this.radDoNothing);
            this.grpNewPage.Controls.Add(this.radRetractNewPage);
            this.grpNewPage.Controls.Add(this.radEjectNewPage);
            this.grpNewPage.Location = new System.Drawing.Point(7, 16);
            this.grpNewPage.Name = "grpNewPage";
            this.grpNewPage.Size = new System.Drawing.Size(434, 47);
            this.grpNewPage.TabIndex = 0;
            this.grpNewPage.TabStop = false;
            this.grpNewPage.Text = "New Page";
            // 
            // radDoNothing
            // 
            this.radDoNothing.Location = new System.Drawing.Point(328, 9);
            this.radDoNothing.Name = "radDoNothing";
            this.radDoNothing.Size = new System.Drawing.Size(99, 30);
            this.radDoNothing.TabIndex = 2;
            this.radDoNothing.Text = "Do Nothing";
            // 
            // radRetractNewPage
            // 
            this.radRetractNewPage.Location = new System.Drawing.Point(166, 10);
            this.radRetractNewPage.Name = "radRetractNewPage";
            this.radRetractNewPage.Size = new System.Drawing.Size(144, 34);
            this.radRetractNewPage.TabIndex = 1;
            this.radRetractNewPage.Text = "Retract Upon New Page";
            // 
            // radEjectNewPage
            // 
            this.radEjectNewPage.Checked = true;
            this.radEjectNewPage.Location = new System.Drawing.Point(16, 16);
            this.radEjectNewPage.Name = "radEjectNewPage";
            this.radEjectNewPage.Size = new System.Drawing.Size(144, 24);
            this.radEjectNewPage.TabIndex = 0;
            this.radEjectNewPage.TabStop = true;
            this.radEjectNewPage.Text = "Eject Upon New Page";
            // 
            // grpKioskValues
            // 
            this.grpKioskValues.Controls.Add(this.lblUnit1);
            this.grpKioskValues.Controls.Add(this.lblUnit5);
            this.grpKioskValues.Controls.Add(this.lblWallCompensation);
            this.grpKioskValues.Controls.Add(this.txtWallCompensation);
            this.grpKioskValues.Controls.Add(this.lblUnit4);
            this.grpKioskValues.Controls.Add(this.lblAdditionalPresenterLength);
            this.grpKioskValues.Controls.Add(this.txtPresentLength);
            this.grpKioskValues.Controls.Add(this.lblUnit3);
            this.grpKioskValues.Controls.Add(this.lblPresenterLength);
            this.grpKioskValues.Controls.Add(this.txtPresenterLoopLength);
            this.grpKioskValues.Controls.Add(this.lblUnit2);
            this.grpKioskValues.Controls.Add(this.lblCutMargin);
            this.grpKioskValues.Controls.Add(this.txtCutMargin);
            this.grpKioskValues.Controls.Add(this.lblUncutAmount);
            this.grpKioskValues.Controls.Add(this.txtUncutAmount);
            this.grpKioskValues.Location = new System.Drawing.Point(7, 128);
            this.grpKioskValues.Name = "grpKioskValues";
            this.grpKioskValues.Size = new System.Drawing.Size(434, 146);
            this.grpKioskValues.TabIndex = 2;
            this.grpKioskValues.TabStop = false;
            this.grpKioskValues.Text = "Kiosk Values";
            // 
            // lblUnit1
            // 
            this.lblUnit1.Location = new System.Drawing.Point(400, 21);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(24, 15);
            this.lblUnit1.TabIndex = 21;
            this.lblUnit1.Text = "mm";
            // 
            // lblUnit5
            // 
            this.lblUnit5.Location = new System.Drawing.Point(400, 120);
            this.lblUnit5.Name = "lblUnit5";
            this.lblUnit5.Size = new System.Drawing.Size(24, 15);
            this.lblUnit5.TabIndex = 20;
            this.lblUnit5.Text = "mm";
            // 
            // lblWallCompensation
            // 
            this.lblWallCompensation.Location = new System.Drawing.Point(16, 120);
            this.lblWallCompensation.Name = "lblWallCompensation";
            this.lblWallCompensation.Size = new System.Drawing.Size(168, 15);
            this.lblWallCompensation.TabIndex = 19;
            this.lblWallCompensation.Text = "Kiosk Wall Compensation";
            // 
            // txtWallCompensation
            // 
            this.txtWallCompensation.Location = new System.Drawing.Point(296, 117);
            this.txtWallCompensation.MaxLength = 6;
            this.txtWallCompensation.Name = "txtWallCompensation";
            this.txtWallCompensation.Size = new System.Drawing.Size(72, 18);
            this.txtWallCompensation.TabIndex = 18;
            this.txtWallCompensation.Text = "0.00";
            this.txtWallCompensation.TextChanged += new System.EventHandler(this.txtWallCompensation_TextChanged);
            this.txtWallCompensation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWallCompensation_KeyDown);
            this.txtWallCompensation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWallCompensation_KeyPress);
            this.txtWallCompensation.Leave += new System.EventHandler(this.txtWallCompensation_Leave);
            // 
            // lblUnit4
            // 
            this.lblUnit4.Location = new System.Drawing.Point(400, 96);
            this.lblUnit4.Name = "lblUnit4";
            this.lblUnit4.Size = new System.Drawing.Size(24, 15);
            this.lblUnit4.TabIndex = 17;
            this.lblUnit4.Text = "mm";
            // 
            // lblAdditionalPresenterLength
            // 
            this.lblAdditionalPresenterLength.Location = new System.Drawing.Point(16, 96);
            this.lblAdditionalPresenterLength.Name = "lblAdditionalPresenterLength";
            this.lblAdditionalPresenterLength.Size = new System.Drawing.Size(168, 15);
            this.lblAdditionalPresenterLength.TabIndex = 16;
            this.lblAdditionalPresenterLength.Text = "Present Length";
            // 
            // txtPresentLength
            // 
            this.txtPresentLength.Location = new System.Drawing.Point(296, 93);
            this.txtPresentLength.MaxLength = 6;
            this.txtPresentLength.Name = "txtPresentLength";
            this.txtPresentLength.Size = new System.Drawing.Size(72, 18);
            this.txtPresentLength.TabIndex = 15;
            this.txtPresentLength.Text = "0.00";
            this.txtPresentLength.TextChanged += new System.EventHandler(this.txtPresentLength_TextChanged);
            this.txtPresentLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPresentLength_KeyDown);
            this.txtPresentLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPresentLength_KeyPress);
            this.txtPresentLength.Leave += new System.EventHandler(this.txtPresentLength_Leave);
            // 
            // lblUnit3
            // 
            this.lblUnit3.Location = new System.Drawing.Point(400, 72);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(24, 15);
            this.lblUnit3.TabIndex = 14;
            this.lblUnit3.Text = "mm";
            // 
            // lblPresenterLength
            // 
            this.lblPresenterLength.Location = new System.Drawing.Point(16, 72);
            this.lblPresenterLength.Name = "lblPresenterLength";
            this.lblPresenterLength.Size = new System.Drawing.Size(168, 15);
            this.lblPresenterLength.TabIndex = 13;
            this.lblPresenterLength.Text = "Presenter Loop Length";
            // 
            // txtPresenterLoopLength
            // 
            this.txtPresenterLoopLength.Location = new System.Drawing.Point(296, 69);
            this.txtPresenterLoopLength.MaxLength = 6;
            this.txtPresenterLoopLength.Name = "txtPresenterLoopLength";
            this.txtPresenterLoopLength.Size = new System.Drawing.Size(72, 18);
            this.txtPresenterLoopLength.TabIndex = 12;
            this.txtPresenterLoopLength.Text = "400.00";
            this.txtPresenterLoopLength.TextChanged += new System.EventHandler(this.txtPresenterLoopLength_TextChanged);
            this.txtPresenterLoopLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPresenterLoopLength_KeyDown);
            this.txtPresenterLoopLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPresenterLoopLength_KeyPress);
            this.txtPresenterLoopLength.Leave += new System.EventHandler(this.txtPresenterLoopLength_Leave);
            // 
            // lblUnit2
            // 
            this.lblUnit2.Location = new System.Drawing.Point(400, 48);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(24, 15);
            this.lblUnit2.TabIndex = 11;
            this.lblUnit2.Text = "mm";
            // 
            // lblCutMargin
            // 
            this.lblCutMargin.Location = new System.Drawing.Point(16, 48);
            this.lblCutMargin.Name = "lblCutMargin";
            this.lblCutMargin.Size = new System.Drawing.Size(100, 15);
            this.lblCutMargin.TabIndex = 10;
            this.lblCutMargin.Text = "Cut Margin";
            // 
            // txtCutMargin
            // 
            this.txtCutMargin.Location = new System.Drawing.Point(296, 45);
            this.txtCutMargin.MaxLength = 5;
            this.txtCutMargin.Name = "txtCutMargin";
            this.txtCutMargin.Size = new System.Drawing.Size(72, 18);
            this.txtCutMargin.TabIndex = 9;
            this.txtCutMargin.Text = "9.00";
            this.txtCutMargin.TextChanged += new System.EventHandler(this.txtCutMargin_TextChanged);
            this.txtCutMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCutMargin_KeyDown);
            this.txtCutMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCutMargin_KeyPress);
            this.txtCutMargin.Leave += new System.EventHandler(this.txtCutMargin_Leave);
            // 
            // lblUncutAmount
            // 
            this.lblUncutAmount.Location = new System.Drawing.Point(16, 21);
            this.lblUncutAmount.Name = "lblUncutAmount";
            this.lblUncutAmount.Size = new System.Drawing.Size(100, 15);
            this.lblUncutAmount.TabIndex = 7;
            this.lblUncutAmount.Text = "Uncut Amount";
            // 
            // txtUncutAmount
            // 
            this.txtUncutAmount.Location = new System.Drawing.Point(296, 18);
            this.txtUncutAmount.MaxLength = 3;
            this.txtUncutAmount.Name = "txtUncutAmount";
            this.txtUncutAmount.Size = new System.Drawing.Size(72, 18);
            this.txtUncutAmount.TabIndex = 6;
            this.txtUncutAmount.Text = "0";
            this.txtUncutAmount.TextChanged += new System.EventHandler(this.txtUncutAmount_TextChanged);
            this.txtUncutAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUncutAmount_KeyDown);
            this.txtUncutAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUncutAmount_KeyPress);
            this.txtUncutAmount.Leave += new System.EventHandler(this.txtUncutAmount_Leave);
            // 
            // DeviceManager
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(771, 488);
            this.Controls.Add(this.tabctrlMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.tbPOSPrinter);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tvListDevice);
            this.Controls.Add(this.tvwFontInfo);
            this.Controls.Add(this.grpFontInfo);
            this.Controls.Add(this.grpKiosk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DeviceManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso OPOS Device Manager";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DeviceManager_Closing);
            this.Load += new System.EventHandler(this.DeviceManager_Load);
            this.tabctrlMain.ResumeLayout(false);
            this.tabpageGeneral.ResumeLayout(false);
            this.grpPOSDevice.ResumeLayout(false);
            this.grpPOSDevice.PerformLayout();
            this.tabpageCommInterface.ResumeLayout(false);
            this.grpIP.ResumeLayout(false);
            this.grpIP.PerformLayout();
            this.grpSerial.ResumeLayout(false);
            this.grpSerial.PerformLayout();
            this.grpUSBConfiguaration.ResumeLayout(false);
            this.grpParallel.ResumeLayout(false);
            this.grpParallel.PerformLayout();
            this.tabpageConfigSettings.ResumeLayout(false);
            this.grpConfigSettings.ResumeLayout(false);
            this.grpConfigSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPollingInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDarkness)).EndInit();
            this.grpForZPLValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dmErrorProvider)).EndInit();
            this.grpFontInfo.ResumeLayout(false);
            this.grpFontInfo.PerformLayout();
            this.grpKiosk.ResumeLayout(false);
            this.grpCurrentPage.ResumeLayout(false);
            this.grpCurrentPage.PerformLayout();
            this.grpNewPage.ResumeLayout(false);
            this.grpKioskValues.ResumeLayout(false);
            this.grpKioskValues.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
