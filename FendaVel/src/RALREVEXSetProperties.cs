/*
 * A Windows Forms dialog that shows the state of a UPOS PosPrinter and writes a chosen subset of
 * its properties back. On Load, the combo boxes are refilled with enum names, SetProperties copies
 * the printer's current values into the controls, and ViewProperties builds a text listing of its
 * properties for the read-only box. The selection handlers turn combo text into the current*
 * fields, and btnModify_Click checks the text boxes, then writes the check boxes, those fields and
 * the typed numbers to the printer. Every edit handler enables the Update button. Load, Reset and
 * a successful Update disable it again. PosControlException failures go through RaiseException,
 * which maps them to short message boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.PointOfService;  //This namespace has UPOS APIs


namespace FendaVel
{
	/// <summary>
	/// This Form is used to view and set the properties of UPOS printer device  
	/// </summary>
	public class RALREVEXSetProperties : System.Windows.Forms.Form
	{
		#region Class Variables
		private System.Windows.Forms.GroupBox gprProperties;
		private System.Windows.Forms.Button btnModify;
		/// <summary>
		/// The journal letter-quality box is written to the printer only when CapJrnPresent is
		/// true. Otherwise Update ignores its state.
		/// </summary>
		private System.Windows.Forms.CheckBox chkJrnLetterQuality;
		private System.Windows.Forms.ComboBox cmbRotateSpecial;
		private System.Windows.Forms.CheckBox chkRecLetterQuality;
		private System.Windows.Forms.ComboBox cmbJrnCurrCartidge;
		private System.Windows.Forms.ComboBox cmbMapMode;
		private System.Windows.Forms.ComboBox cmbRecCurrCartidge;
		private System.Windows.Forms.CheckBox chkCartridgeNotify;
		private System.Windows.Forms.CheckBox chkMapCharacterSet;
		private System.Windows.Forms.CheckBox chkPowerNotify;
		private System.Windows.Forms.CheckBox chkFlagWhenIdle;
		/// <summary>
		/// The six receipt and journal line-metric boxes start hidden. SetProperties still fills
		/// them, and Update still requires each one to be non-empty before it writes anything.
		/// </summary>
		private System.Windows.Forms.TextBox txtJrnLineSpacing;
		private System.Windows.Forms.TextBox txtJrnLineHeight;
		private System.Windows.Forms.TextBox txtJrnLineChars;
		private System.Windows.Forms.TextBox txtRecLineSpacing;
		private System.Windows.Forms.TextBox txtRecLineHeight;
		private System.Windows.Forms.TextBox txtRecLineChars;
		private System.Windows.Forms.TextBox txtHoriPos;
		private System.Windows.Forms.TextBox txtVerticalPos;
		/// <summary>
		/// Reset and the hidden View button sit at the same location, so only Reset can be seen and
		/// clicked.
		/// </summary>
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnClose;		
		private System.Windows.Forms.GroupBox grpPageModeProp;
        private System.Windows.Forms.GroupBox grpChkProp;
        private System.Windows.Forms.GroupBox grpTxtProp;
        private System.Windows.Forms.GroupBox grpCmb;
		private System.Windows.Forms.ComboBox cmbPgDirection;
		private System.Windows.Forms.Label lblPgDirection;
		private System.Windows.Forms.Label lblYPos;
		private System.Windows.Forms.Label lblXPos;
		private System.Windows.Forms.Label lblPgWidth;
		private System.Windows.Forms.Label lblPgHeight;
		private System.Windows.Forms.TextBox txtPgWidth;
		private System.Windows.Forms.TextBox txtPgHeight;
		private System.Windows.Forms.TextBox txtPgYpos;
		private System.Windows.Forms.TextBox txtPgXpos;
		private System.Windows.Forms.Label lblAreaHeight;
		private System.Windows.Forms.Label lblAreaWidth;
		/// <summary>
		/// Both area boxes are disabled in the designer and only display PageModeArea. Update never
		/// writes them back.
		/// </summary>
		private System.Windows.Forms.TextBox txtAreaHeight;
		private System.Windows.Forms.TextBox txtAreaWidth;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Button btnView;
		private System.Windows.Forms.CheckBox chkAsync;
		/// <summary>
		/// Holds only the Receipt and Journal items from the designer, because no Load* method
		/// refills it.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbPageModeStation;
        private System.Windows.Forms.CheckBox chkFreezeEvents;		
		private System.Windows.Forms.Label lblProp;
		/// <summary>
		/// A multiline read-only box that receives the name=value listing from ViewProperties after
		/// Load, Update and View.
		/// </summary>
		private System.Windows.Forms.TextBox txtPropertiesView;
		/// <summary>
		/// This check box is hidden, and Update does not read it. Update sets DeviceEnabled
		/// directly instead.
		/// </summary>
		private CheckBox chkDeviceEnabled;
		private Label lblMapMode;
		private Label lblRotateSpecial;
		private Label lblRecCurrCate;
		private Label lblJrnLineSpacing;
		private Label lblJrnLineHeight;
		private Label lblJrnLineChars;
		private Label lblRecLineSpacing;
		private Label lblRecLineHeight;
		private Label lblRecLineChars;
		private Label lblStation;
		private Label lblHorPos;
		private Label lblverPos;
		private Label lblRecCurrCatr;
		#endregion

		#region Class Members
		//Default constructor, the container for this component.
		private System.ComponentModel.Container components;
		/// <summary>
		/// Set only by cmbMapMode_SelectedIndexChanged and written to the printer in Update. If no
		/// matching selection has ever happened, it holds the enum's default value.
		/// </summary>
		MapMode currentMapMode;
		/// <summary>
		/// The printer comes from the caller. This form reads and sets its properties but does not
		/// open, claim, close or dispose it.
		/// </summary>
		PosPrinter objPOSPrinter;
		/// <summary>
		/// Rotation chosen in the RotateSpecial combo, written by Update.
		/// </summary>
		Rotation currentRotation;
		/// <summary>
		/// Receipt cartridge colour picked in its combo. Update writes it whether or not a journal
		/// exists.
		/// </summary>
		PrinterColors currentRecPrnColor;
		/// <summary>
		/// Journal cartridge colour. Update writes it only when CapJrnPresent is true.
		/// </summary>
		PrinterColors currentJrnPrnColor;
		/// <summary>
		/// Page-mode station picked in the station combo. Because the combo lists only two names,
		/// it is in practice only Receipt or Journal.
		/// </summary>
		PrinterStation currentPageModeStation;
		#endregion
	

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="objPOSPrinter"></param>
        public RALREVEXSetProperties(Microsoft.PointOfService.PosPrinter objPOSPrinter)

        {

		    // The controls must exist before anything else runs, because Load and the handlers use
		    // them.
		    InitializeComponent();
		    // Every other member reads this reference. With the designer constructor it stays
		    // null, so the first property read in Load throws, and Load's general catch reports it
		    // in a message box.
		    this.objPOSPrinter = objPOSPrinter;

        }

        //Construcor for Windows Forms Designer Support
		public RALREVEXSetProperties()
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
			// disposing is true only on an explicit Dispose call. Managed components are released
			// only then, never from the finalizer path.
			if( disposing )
			{
				// components is never assigned in InitializeComponent, so this check keeps Dispose
				// from dereferencing null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the Form base class can release its window handle and child
			// controls.
			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Windows Form Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private Label lblCharSet;
        /// <summary>
        /// Limited to 4 characters but has no key filter, so Convert.ToInt32 in Update decides
        /// whether the text is a valid number.
        /// </summary>
        private TextBox txtCharacterSet;
        private CheckBox chkCapStatisticReporting;
        /// <summary>
        /// Set by cmbPgDirection_SelectedIndexChanged and written as PageModePrintDirection in
        /// Update. Unlike the other current* fields, an unrecognised selection resets it to the
        /// enum's default.
        /// </summary>
        private PageModePrintDirection currentPageModeDir;
		/// <summary>
		/// Builds the control tree and wires every handler. The Left/Right/Center items it puts in
		/// four combos are cleared and replaced at Load by the Load* methods. btnModify starts
		/// disabled, every numeric box has MaxLength 4, and the line-metric boxes, the
		/// DeviceEnabled box and the View button start hidden. SuspendLayout and ResumeLayout
		/// bracket the setup so layout runs once after all controls are added.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALREVEXSetProperties));
			this.gprProperties = new System.Windows.Forms.GroupBox();
			this.lblProp = new System.Windows.Forms.Label();
			this.txtPropertiesView = new System.Windows.Forms.TextBox();
			this.lblNote = new System.Windows.Forms.Label();
			this.grpCmb = new System.Windows.Forms.GroupBox();
            this.lblCharSet = new System.Windows.Forms.Label();
            this.txtCharacterSet = new System.Windows.Forms.TextBox();
			this.cmbMapMode = new System.Windows.Forms.ComboBox();
			this.lblMapMode = new System.Windows.Forms.Label();
			this.cmbRotateSpecial = new System.Windows.Forms.ComboBox();
			this.lblRotateSpecial = new System.Windows.Forms.Label();
			this.cmbRecCurrCartidge = new System.Windows.Forms.ComboBox();
			this.lblRecCurrCate = new System.Windows.Forms.Label();
			this.cmbJrnCurrCartidge = new System.Windows.Forms.ComboBox();
			this.lblRecCurrCatr = new System.Windows.Forms.Label();
			this.lblJrnLineSpacing = new System.Windows.Forms.Label();
			this.txtJrnLineSpacing = new System.Windows.Forms.TextBox();
			this.lblJrnLineHeight = new System.Windows.Forms.Label();
			this.txtJrnLineHeight = new System.Windows.Forms.TextBox();
			this.lblJrnLineChars = new System.Windows.Forms.Label();
			this.txtJrnLineChars = new System.Windows.Forms.TextBox();
			this.lblRecLineSpacing = new System.Windows.Forms.Label();
			this.txtRecLineSpacing = new System.Windows.Forms.TextBox();
			this.lblRecLineHeight = new System.Windows.Forms.Label();
			this.txtRecLineHeight = new System.Windows.Forms.TextBox();
			this.lblRecLineChars = new System.Windows.Forms.Label();
			this.txtRecLineChars = new System.Windows.Forms.TextBox();
			this.grpPageModeProp = new System.Windows.Forms.GroupBox();
			this.cmbPageModeStation = new System.Windows.Forms.ComboBox();
			this.lblStation = new System.Windows.Forms.Label();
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
			this.lblAreaHeight = new System.Windows.Forms.Label();
			this.txtAreaHeight = new System.Windows.Forms.TextBox();
			this.lblAreaWidth = new System.Windows.Forms.Label();
			this.txtAreaWidth = new System.Windows.Forms.TextBox();
			this.txtHoriPos = new System.Windows.Forms.TextBox();
			this.lblHorPos = new System.Windows.Forms.Label();
			this.lblverPos = new System.Windows.Forms.Label();
			this.txtVerticalPos = new System.Windows.Forms.TextBox();
			this.grpChkProp = new System.Windows.Forms.GroupBox();
			this.chkDeviceEnabled = new System.Windows.Forms.CheckBox();
			this.chkAsync = new System.Windows.Forms.CheckBox();
			this.chkRecLetterQuality = new System.Windows.Forms.CheckBox();
			this.chkFreezeEvents = new System.Windows.Forms.CheckBox();
			this.chkJrnLetterQuality = new System.Windows.Forms.CheckBox();
			this.chkMapCharacterSet = new System.Windows.Forms.CheckBox();
			this.chkCartridgeNotify = new System.Windows.Forms.CheckBox();
			this.chkPowerNotify = new System.Windows.Forms.CheckBox();
			this.chkFlagWhenIdle = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnModify = new System.Windows.Forms.Button();
			this.grpTxtProp = new System.Windows.Forms.GroupBox();
			this.btnView = new System.Windows.Forms.Button();
			this.chkCapStatisticReporting = new System.Windows.Forms.CheckBox();
			this.gprProperties.SuspendLayout();
			this.grpCmb.SuspendLayout();
			this.grpPageModeProp.SuspendLayout();
			this.grpChkProp.SuspendLayout();
			this.SuspendLayout();
			// 
			// gprProperties
			// 
			this.gprProperties.Controls.Add(this.lblProp);
			this.gprProperties.Controls.Add(this.txtPropertiesView);
			this.gprProperties.Controls.Add(this.lblNote);
			this.gprProperties.Controls.Add(this.grpCmb);
			this.gprProperties.Controls.Add(this.lblJrnLineSpacing);
			this.gprProperties.Controls.Add(this.txtJrnLineSpacing);
			this.gprProperties.Controls.Add(this.lblJrnLineHeight);
			this.gprProperties.Controls.Add(this.txtJrnLineHeight);
			this.gprProperties.Controls.Add(this.lblJrnLineChars);
			this.gprProperties.Controls.Add(this.txtJrnLineChars);
			this.gprProperties.Controls.Add(this.lblRecLineSpacing);
			this.gprProperties.Controls.Add(this.txtRecLineSpacing);
			this.gprProperties.Controls.Add(this.lblRecLineHeight);
			this.gprProperties.Controls.Add(this.txtRecLineHeight);
			this.gprProperties.Controls.Add(this.lblRecLineChars);
			this.gprProperties.Controls.Add(this.txtRecLineChars);
			this.gprProperties.Controls.Add(this.grpPageModeProp);
			this.gprProperties.Controls.Add(this.grpChkProp);
			this.gprProperties.Controls.Add(this.btnClose);
			this.gprProperties.Controls.Add(this.btnReset);
			this.gprProperties.Controls.Add(this.btnModify);
			this.gprProperties.Controls.Add(this.grpTxtProp);
			this.gprProperties.Controls.Add(this.btnView);
			this.gprProperties.Location = new System.Drawing.Point(4, 0);
			this.gprProperties.Name = "gprProperties";
			this.gprProperties.Size = new System.Drawing.Size(816, 587);
			this.gprProperties.TabIndex = 10;
			this.gprProperties.TabStop = false;
			this.gprProperties.Text = "Properties";
			// 
			// lblProp
			// 
			this.lblProp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProp.ForeColor = System.Drawing.Color.Black;
			this.lblProp.Location = new System.Drawing.Point(10, 415);
			this.lblProp.Name = "lblProp";
			this.lblProp.Size = new System.Drawing.Size(172, 19);
			this.lblProp.TabIndex = 306;
			this.lblProp.Text = "UPOS Properties  View";
			// 
			// txtPropertiesView
			// 
			this.txtPropertiesView.Location = new System.Drawing.Point(10, 443);
			this.txtPropertiesView.Multiline = true;
			this.txtPropertiesView.Name = "txtPropertiesView";
			this.txtPropertiesView.ReadOnly = true;
			this.txtPropertiesView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtPropertiesView.Size = new System.Drawing.Size(796, 139);
			this.txtPropertiesView.TabIndex = 1000;
			// 
			// lblNote
			// 
			this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNote.ForeColor = System.Drawing.Color.Firebrick;
			this.lblNote.Location = new System.Drawing.Point(662, 9);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(144, 19);
			this.lblNote.TabIndex = 87;
			this.lblNote.Text = "* Unit is Dots only";
			// 
			// grpCmb
			// 
			this.grpCmb.Controls.Add(this.lblCharSet);
            this.grpCmb.Controls.Add(this.txtCharacterSet);
			this.grpCmb.Controls.Add(this.cmbMapMode);
			this.grpCmb.Controls.Add(this.lblMapMode);
			this.grpCmb.Controls.Add(this.cmbRotateSpecial);
			this.grpCmb.Controls.Add(this.lblRotateSpecial);
			this.grpCmb.Controls.Add(this.cmbRecCurrCartidge);
			this.grpCmb.Controls.Add(this.lblRecCurrCate);
			this.grpCmb.Controls.Add(this.cmbJrnCurrCartidge);
			this.grpCmb.Controls.Add(this.lblRecCurrCatr);
			this.grpCmb.Location = new System.Drawing.Point(10, 231);
			this.grpCmb.Name = "grpCmb";
			this.grpCmb.Size = new System.Drawing.Size(364, 166);
			this.grpCmb.TabIndex = 86;
			this.grpCmb.TabStop = false;
			// 
			// lblCharSet
			// 
			this.lblCharSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCharSet.Location = new System.Drawing.Point(19, 129);
			this.lblCharSet.Name = "lblCharSet";
			this.lblCharSet.Size = new System.Drawing.Size(106, 19);
			this.lblCharSet.TabIndex = 86;
			this.lblCharSet.Text = "Character Set";
			// 
			// txtCharacterSet
			// 
			this.txtCharacterSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCharacterSet.Location = new System.Drawing.Point(173, 129);
			this.txtCharacterSet.MaxLength = 4;
			this.txtCharacterSet.Name = "txtCharacterSet";
			this.txtCharacterSet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtCharacterSet.Size = new System.Drawing.Size(77, 22);
			this.txtCharacterSet.TabIndex = 85;
			this.txtCharacterSet.TextChanged += new System.EventHandler(this.txtCharacterSet_TextChanged);
			// 
			// cmbMapMode
			// 
			this.cmbMapMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMapMode.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
			this.cmbMapMode.Location = new System.Drawing.Point(173, 18);
			this.cmbMapMode.Name = "cmbMapMode";
			this.cmbMapMode.Size = new System.Drawing.Size(173, 24);
			this.cmbMapMode.TabIndex = 8;
			this.cmbMapMode.SelectedIndexChanged += new System.EventHandler(this.cmbMapMode_SelectedIndexChanged);
			// 
			// lblMapMode
			// 
			this.lblMapMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMapMode.Location = new System.Drawing.Point(19, 28);
			this.lblMapMode.Name = "lblMapMode";
			this.lblMapMode.Size = new System.Drawing.Size(115, 18);
			this.lblMapMode.TabIndex = 61;
			this.lblMapMode.Text = "Map Mode";
			// 
			// cmbRotateSpecial
			// 
			this.cmbRotateSpecial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRotateSpecial.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
			this.cmbRotateSpecial.Location = new System.Drawing.Point(173, 92);
			this.cmbRotateSpecial.Name = "cmbRotateSpecial";
			this.cmbRotateSpecial.Size = new System.Drawing.Size(173, 24);
			this.cmbRotateSpecial.TabIndex = 11;
			this.cmbRotateSpecial.SelectedIndexChanged += new System.EventHandler(this.cmbRotateSpecial_SelectedIndexChanged);
			// 
			// lblRotateSpecial
			// 
			this.lblRotateSpecial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRotateSpecial.Location = new System.Drawing.Point(19, 92);
			this.lblRotateSpecial.Name = "lblRotateSpecial";
			this.lblRotateSpecial.Size = new System.Drawing.Size(115, 19);
			this.lblRotateSpecial.TabIndex = 74;
			this.lblRotateSpecial.Text = "RotateSpecial";
			// 
			// cmbRecCurrCartidge
			// 
			this.cmbRecCurrCartidge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRecCurrCartidge.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
			this.cmbRecCurrCartidge.Location = new System.Drawing.Point(173, 55);
			this.cmbRecCurrCartidge.Name = "cmbRecCurrCartidge";
			this.cmbRecCurrCartidge.Size = new System.Drawing.Size(173, 24);
			this.cmbRecCurrCartidge.TabIndex = 9;
			this.cmbRecCurrCartidge.SelectedIndexChanged += new System.EventHandler(this.cmbRecCurrCartidge_SelectedIndexChanged);
			// 
			// lblRecCurrCate
			// 
			this.lblRecCurrCate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecCurrCate.Location = new System.Drawing.Point(19, 55);
			this.lblRecCurrCate.Name = "lblRecCurrCate";
			this.lblRecCurrCate.Size = new System.Drawing.Size(163, 19);
			this.lblRecCurrCate.TabIndex = 46;
			this.lblRecCurrCate.Text = "Receipt Current Cartridge";
			// 
			// cmbJrnCurrCartidge
			// 
			this.cmbJrnCurrCartidge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJrnCurrCartidge.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center"});
			this.cmbJrnCurrCartidge.Location = new System.Drawing.Point(173, 55);
			this.cmbJrnCurrCartidge.Name = "cmbJrnCurrCartidge";
			this.cmbJrnCurrCartidge.Size = new System.Drawing.Size(173, 24);
			this.cmbJrnCurrCartidge.TabIndex = 10;
			this.cmbJrnCurrCartidge.SelectedIndexChanged += new System.EventHandler(this.cmbJrnCurrCartidge_SelectedIndexChanged);
			// 
			// lblRecCurrCatr
			// 
			this.lblRecCurrCatr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecCurrCatr.Location = new System.Drawing.Point(19, 55);
			this.lblRecCurrCatr.Name = "lblRecCurrCatr";
			this.lblRecCurrCatr.Size = new System.Drawing.Size(163, 19);
			this.lblRecCurrCatr.TabIndex = 63;
			this.lblRecCurrCatr.Text = "Journal Current Cartridge";
			// 
			// lblJrnLineSpacing
			// 
			this.lblJrnLineSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblJrnLineSpacing.Location = new System.Drawing.Point(595, 342);
			this.lblJrnLineSpacing.Name = "lblJrnLineSpacing";
			this.lblJrnLineSpacing.Size = new System.Drawing.Size(106, 18);
			this.lblJrnLineSpacing.TabIndex = 78;
			this.lblJrnLineSpacing.Text = "JrnLineSpacing";
			this.lblJrnLineSpacing.Visible = false;
			// 
			// txtJrnLineSpacing
			// 
			this.txtJrnLineSpacing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtJrnLineSpacing.Location = new System.Drawing.Point(720, 342);
			this.txtJrnLineSpacing.MaxLength = 4;
			this.txtJrnLineSpacing.Name = "txtJrnLineSpacing";
			this.txtJrnLineSpacing.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtJrnLineSpacing.Size = new System.Drawing.Size(67, 22);
			this.txtJrnLineSpacing.TabIndex = 27;
			this.txtJrnLineSpacing.Visible = false;
			this.txtJrnLineSpacing.TextChanged += new System.EventHandler(this.txtJrnLineSpacing_TextChanged);
			this.txtJrnLineSpacing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJrnLineSpacing_KeyPress);
			// 
			// lblJrnLineHeight
			// 
			this.lblJrnLineHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblJrnLineHeight.Location = new System.Drawing.Point(595, 305);
			this.lblJrnLineHeight.Name = "lblJrnLineHeight";
			this.lblJrnLineHeight.Size = new System.Drawing.Size(96, 18);
			this.lblJrnLineHeight.TabIndex = 76;
			this.lblJrnLineHeight.Text = "JrnLineHeight";
			this.lblJrnLineHeight.Visible = false;
			// 
			// txtJrnLineHeight
			// 
			this.txtJrnLineHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtJrnLineHeight.Location = new System.Drawing.Point(720, 305);
			this.txtJrnLineHeight.MaxLength = 4;
			this.txtJrnLineHeight.Name = "txtJrnLineHeight";
			this.txtJrnLineHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtJrnLineHeight.Size = new System.Drawing.Size(67, 22);
			this.txtJrnLineHeight.TabIndex = 25;
			this.txtJrnLineHeight.Visible = false;
			this.txtJrnLineHeight.TextChanged += new System.EventHandler(this.txtJrnLineHeight_TextChanged);
			this.txtJrnLineHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJrnLineHeight_KeyPress);
			// 
			// lblJrnLineChars
			// 
			this.lblJrnLineChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblJrnLineChars.Location = new System.Drawing.Point(595, 268);
			this.lblJrnLineChars.Name = "lblJrnLineChars";
			this.lblJrnLineChars.Size = new System.Drawing.Size(87, 18);
			this.lblJrnLineChars.TabIndex = 72;
			this.lblJrnLineChars.Text = "JrnLineChars";
			this.lblJrnLineChars.Visible = false;
			// 
			// txtJrnLineChars
			// 
			this.txtJrnLineChars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtJrnLineChars.Location = new System.Drawing.Point(720, 268);
			this.txtJrnLineChars.MaxLength = 4;
			this.txtJrnLineChars.Name = "txtJrnLineChars";
			this.txtJrnLineChars.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtJrnLineChars.Size = new System.Drawing.Size(67, 22);
			this.txtJrnLineChars.TabIndex = 23;
			this.txtJrnLineChars.Visible = false;
			this.txtJrnLineChars.TextChanged += new System.EventHandler(this.txtJrnLineChars_TextChanged);
			this.txtJrnLineChars.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJrnLineChars_KeyPress);
			// 
			// lblRecLineSpacing
			// 
			this.lblRecLineSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecLineSpacing.Location = new System.Drawing.Point(403, 342);
			this.lblRecLineSpacing.Name = "lblRecLineSpacing";
			this.lblRecLineSpacing.Size = new System.Drawing.Size(106, 18);
			this.lblRecLineSpacing.TabIndex = 70;
			this.lblRecLineSpacing.Text = "RecLineSpacing";
			this.lblRecLineSpacing.Visible = false;
			// 
			// txtRecLineSpacing
			// 
			this.txtRecLineSpacing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRecLineSpacing.Location = new System.Drawing.Point(509, 342);
			this.txtRecLineSpacing.MaxLength = 4;
			this.txtRecLineSpacing.Name = "txtRecLineSpacing";
			this.txtRecLineSpacing.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtRecLineSpacing.Size = new System.Drawing.Size(67, 22);
			this.txtRecLineSpacing.TabIndex = 26;
			this.txtRecLineSpacing.Visible = false;
			this.txtRecLineSpacing.TextChanged += new System.EventHandler(this.txtRecLineSpacing_TextChanged);
			this.txtRecLineSpacing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRecLineSpacing_KeyPress);
			// 
			// lblRecLineHeight
			// 
			this.lblRecLineHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecLineHeight.Location = new System.Drawing.Point(403, 305);
			this.lblRecLineHeight.Name = "lblRecLineHeight";
			this.lblRecLineHeight.Size = new System.Drawing.Size(96, 18);
			this.lblRecLineHeight.TabIndex = 68;
			this.lblRecLineHeight.Text = "RecLineHeight";
			this.lblRecLineHeight.Visible = false;
			// 
			// txtRecLineHeight
			// 
			this.txtRecLineHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRecLineHeight.Location = new System.Drawing.Point(509, 305);
			this.txtRecLineHeight.MaxLength = 4;
			this.txtRecLineHeight.Name = "txtRecLineHeight";
			this.txtRecLineHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtRecLineHeight.Size = new System.Drawing.Size(67, 22);
			this.txtRecLineHeight.TabIndex = 24;
			this.txtRecLineHeight.Visible = false;
			this.txtRecLineHeight.TextChanged += new System.EventHandler(this.txtRecLineHeight_TextChanged);
			this.txtRecLineHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRecLineHeight_KeyPress);
			// 
			// lblRecLineChars
			// 
			this.lblRecLineChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecLineChars.Location = new System.Drawing.Point(403, 268);
			this.lblRecLineChars.Name = "lblRecLineChars";
			this.lblRecLineChars.Size = new System.Drawing.Size(96, 18);
			this.lblRecLineChars.TabIndex = 66;
			this.lblRecLineChars.Text = "RecLineChars";
			this.lblRecLineChars.Visible = false;
			// 
			// txtRecLineChars
			// 
			this.txtRecLineChars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRecLineChars.Location = new System.Drawing.Point(509, 268);
			this.txtRecLineChars.MaxLength = 4;
			this.txtRecLineChars.Name = "txtRecLineChars";
			this.txtRecLineChars.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtRecLineChars.Size = new System.Drawing.Size(67, 22);
			this.txtRecLineChars.TabIndex = 22;
			this.txtRecLineChars.Visible = false;
			this.txtRecLineChars.TextChanged += new System.EventHandler(this.txtRecLineChars_TextChanged);
			this.txtRecLineChars.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRecLineChars_KeyPress);
			// 
			// grpPageModeProp
			// 
			this.grpPageModeProp.Controls.Add(this.cmbPageModeStation);
			this.grpPageModeProp.Controls.Add(this.lblStation);
			this.grpPageModeProp.Controls.Add(this.cmbPgDirection);
			this.grpPageModeProp.Controls.Add(this.lblPgDirection);
			this.grpPageModeProp.Controls.Add(this.lblYPos);
			this.grpPageModeProp.Controls.Add(this.lblXPos);
			this.grpPageModeProp.Controls.Add(this.lblPgWidth);
			this.grpPageModeProp.Controls.Add(this.lblPgHeight);
			this.grpPageModeProp.Controls.Add(this.txtPgWidth);
			this.grpPageModeProp.Controls.Add(this.txtPgHeight);
			this.grpPageModeProp.Controls.Add(this.txtPgYpos);
			this.grpPageModeProp.Controls.Add(this.txtPgXpos);
			this.grpPageModeProp.Controls.Add(this.lblAreaHeight);
			this.grpPageModeProp.Controls.Add(this.txtAreaHeight);
			this.grpPageModeProp.Controls.Add(this.lblAreaWidth);
			this.grpPageModeProp.Controls.Add(this.txtAreaWidth);
			this.grpPageModeProp.Controls.Add(this.txtHoriPos);
			this.grpPageModeProp.Controls.Add(this.lblHorPos);
			this.grpPageModeProp.Controls.Add(this.lblverPos);
			this.grpPageModeProp.Controls.Add(this.txtVerticalPos);
			this.grpPageModeProp.Location = new System.Drawing.Point(394, 37);
			this.grpPageModeProp.Name = "grpPageModeProp";
			this.grpPageModeProp.Size = new System.Drawing.Size(403, 212);
			this.grpPageModeProp.TabIndex = 87;
			this.grpPageModeProp.TabStop = false;
			this.grpPageModeProp.Text = "Page Mode Properties";
			// 
			// cmbPageModeStation
			// 
			this.cmbPageModeStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPageModeStation.Items.AddRange(new object[] {
            "Receipt",
            "Journal"});
			this.cmbPageModeStation.Location = new System.Drawing.Point(86, 28);
			this.cmbPageModeStation.Name = "cmbPageModeStation";
			this.cmbPageModeStation.Size = new System.Drawing.Size(96, 24);
			this.cmbPageModeStation.TabIndex = 12;
			this.cmbPageModeStation.SelectedIndexChanged += new System.EventHandler(this.cmbPageModeStation_SelectedIndexChanged);
			// 
			// lblStation
			// 
			this.lblStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStation.Location = new System.Drawing.Point(10, 30);
			this.lblStation.Name = "lblStation";
			this.lblStation.Size = new System.Drawing.Size(67, 18);
			this.lblStation.TabIndex = 88;
			this.lblStation.Text = "Station";
			// 
			// cmbPgDirection
			// 
			this.cmbPgDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPgDirection.ItemHeight = 16;
			this.cmbPgDirection.Items.AddRange(new object[] {
            "LeftToRight",
            "RightToLeft",
            "TopToBottom",
            "BottomToTop"});
			this.cmbPgDirection.Location = new System.Drawing.Point(288, 28);
			this.cmbPgDirection.Name = "cmbPgDirection";
			this.cmbPgDirection.Size = new System.Drawing.Size(106, 24);
			this.cmbPgDirection.TabIndex = 13;
			this.cmbPgDirection.SelectedIndexChanged += new System.EventHandler(this.cmbPgDirection_SelectedIndexChanged);
			// 
			// lblPgDirection
			// 
			this.lblPgDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPgDirection.Location = new System.Drawing.Point(202, 30);
			this.lblPgDirection.Name = "lblPgDirection";
			this.lblPgDirection.Size = new System.Drawing.Size(67, 18);
			this.lblPgDirection.TabIndex = 86;
			this.lblPgDirection.Text = "Direction";
			// 
			// lblYPos
			// 
			this.lblYPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblYPos.Location = new System.Drawing.Point(202, 141);
			this.lblYPos.Name = "lblYPos";
			this.lblYPos.Size = new System.Drawing.Size(115, 18);
			this.lblYPos.TabIndex = 85;
			this.lblYPos.Text = "Print Area Y Pos";
			// 
			// lblXPos
			// 
			this.lblXPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblXPos.Location = new System.Drawing.Point(10, 141);
			this.lblXPos.Name = "lblXPos";
			this.lblXPos.Size = new System.Drawing.Size(105, 18);
			this.lblXPos.TabIndex = 84;
			this.lblXPos.Text = "Print Area X Pos";
			// 
			// lblPgWidth
			// 
			this.lblPgWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPgWidth.Location = new System.Drawing.Point(10, 178);
			this.lblPgWidth.Name = "lblPgWidth";
			this.lblPgWidth.Size = new System.Drawing.Size(105, 18);
			this.lblPgWidth.TabIndex = 83;
			this.lblPgWidth.Text = "Print Area Width";
			// 
			// lblPgHeight
			// 
			this.lblPgHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPgHeight.Location = new System.Drawing.Point(202, 178);
			this.lblPgHeight.Name = "lblPgHeight";
			this.lblPgHeight.Size = new System.Drawing.Size(115, 18);
			this.lblPgHeight.TabIndex = 82;
			this.lblPgHeight.Text = "Print Area Height";
			// 
			// txtPgWidth
			// 
			this.txtPgWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPgWidth.Location = new System.Drawing.Point(115, 175);
			this.txtPgWidth.MaxLength = 4;
			this.txtPgWidth.Name = "txtPgWidth";
			this.txtPgWidth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtPgWidth.Size = new System.Drawing.Size(67, 22);
			this.txtPgWidth.TabIndex = 20;
			this.txtPgWidth.TextChanged += new System.EventHandler(this.txtPgWidth_TextChanged);
			this.txtPgWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgWidth_KeyPress);
			// 
			// txtPgHeight
			// 
			this.txtPgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPgHeight.Location = new System.Drawing.Point(326, 175);
			this.txtPgHeight.MaxLength = 4;
			this.txtPgHeight.Name = "txtPgHeight";
			this.txtPgHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtPgHeight.Size = new System.Drawing.Size(68, 22);
			this.txtPgHeight.TabIndex = 21;
			this.txtPgHeight.TextChanged += new System.EventHandler(this.txtPgHeight_TextChanged);
			this.txtPgHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgHeight_KeyPress);
			// 
			// txtPgYpos
			// 
			this.txtPgYpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPgYpos.Location = new System.Drawing.Point(326, 138);
			this.txtPgYpos.MaxLength = 4;
			this.txtPgYpos.Name = "txtPgYpos";
			this.txtPgYpos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtPgYpos.Size = new System.Drawing.Size(68, 22);
			this.txtPgYpos.TabIndex = 19;
			this.txtPgYpos.TextChanged += new System.EventHandler(this.txtPgYpos_TextChanged);
			this.txtPgYpos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgYpos_KeyPress);
			// 
			// txtPgXpos
			// 
			this.txtPgXpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPgXpos.Location = new System.Drawing.Point(115, 138);
			this.txtPgXpos.MaxLength = 4;
			this.txtPgXpos.Name = "txtPgXpos";
			this.txtPgXpos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtPgXpos.Size = new System.Drawing.Size(67, 22);
			this.txtPgXpos.TabIndex = 18;
			this.txtPgXpos.TextChanged += new System.EventHandler(this.txtPgXpos_TextChanged);
			this.txtPgXpos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPgXpos_KeyPress);
			// 
			// lblAreaHeight
			// 
			this.lblAreaHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAreaHeight.Location = new System.Drawing.Point(202, 67);
			this.lblAreaHeight.Name = "lblAreaHeight";
			this.lblAreaHeight.Size = new System.Drawing.Size(86, 18);
			this.lblAreaHeight.TabIndex = 76;
			this.lblAreaHeight.Text = "Area Height";
			// 
			// txtAreaHeight
			// 
			this.txtAreaHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAreaHeight.Enabled = false;
			this.txtAreaHeight.Location = new System.Drawing.Point(326, 65);
			this.txtAreaHeight.MaxLength = 4;
			this.txtAreaHeight.Name = "txtAreaHeight";
			this.txtAreaHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtAreaHeight.Size = new System.Drawing.Size(68, 22);
			this.txtAreaHeight.TabIndex = 15;
			this.txtAreaHeight.TextChanged += new System.EventHandler(this.txtAreaHeight_TextChanged);
			// 
			// lblAreaWidth
			// 
			this.lblAreaWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAreaWidth.Location = new System.Drawing.Point(10, 67);
			this.lblAreaWidth.Name = "lblAreaWidth";
			this.lblAreaWidth.Size = new System.Drawing.Size(76, 18);
			this.lblAreaWidth.TabIndex = 74;
			this.lblAreaWidth.Text = "Area Width";
			// 
			// txtAreaWidth
			// 
			this.txtAreaWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAreaWidth.Enabled = false;
			this.txtAreaWidth.Location = new System.Drawing.Point(115, 65);
			this.txtAreaWidth.MaxLength = 4;
			this.txtAreaWidth.Name = "txtAreaWidth";
			this.txtAreaWidth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtAreaWidth.Size = new System.Drawing.Size(67, 22);
			this.txtAreaWidth.TabIndex = 14;
			this.txtAreaWidth.TextChanged += new System.EventHandler(this.txtAreaWidth_TextChanged);
			// 
			// txtHoriPos
			// 
			this.txtHoriPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHoriPos.Location = new System.Drawing.Point(326, 102);
			this.txtHoriPos.MaxLength = 4;
			this.txtHoriPos.Name = "txtHoriPos";
			this.txtHoriPos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtHoriPos.Size = new System.Drawing.Size(68, 22);
			this.txtHoriPos.TabIndex = 17;
			this.txtHoriPos.TextChanged += new System.EventHandler(this.txtHoriPos_TextChanged);
			this.txtHoriPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHoriPos_KeyPress);
			// 
			// lblHorPos
			// 
			this.lblHorPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHorPos.Location = new System.Drawing.Point(202, 104);
			this.lblHorPos.Name = "lblHorPos";
			this.lblHorPos.Size = new System.Drawing.Size(124, 18);
			this.lblHorPos.TabIndex = 59;
			this.lblHorPos.Text = "Horizontal Position";
			// 
			// lblverPos
			// 
			this.lblverPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblverPos.Location = new System.Drawing.Point(10, 104);
			this.lblverPos.Name = "lblverPos";
			this.lblverPos.Size = new System.Drawing.Size(105, 18);
			this.lblverPos.TabIndex = 57;
			this.lblverPos.Text = "Vertical Position";
			// 
			// txtVerticalPos
			// 
			this.txtVerticalPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtVerticalPos.Location = new System.Drawing.Point(115, 102);
			this.txtVerticalPos.MaxLength = 4;
			this.txtVerticalPos.Name = "txtVerticalPos";
			this.txtVerticalPos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtVerticalPos.Size = new System.Drawing.Size(67, 22);
			this.txtVerticalPos.TabIndex = 16;
			this.txtVerticalPos.TextChanged += new System.EventHandler(this.txtVerticalPos_TextChanged);
			this.txtVerticalPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVerticalPos_KeyPress);
			// 
			// grpChkProp
			// 
			this.grpChkProp.Controls.Add(this.chkCapStatisticReporting);
			this.grpChkProp.Controls.Add(this.chkDeviceEnabled);
			this.grpChkProp.Controls.Add(this.chkAsync);
			this.grpChkProp.Controls.Add(this.chkRecLetterQuality);
			this.grpChkProp.Controls.Add(this.chkFreezeEvents);
			this.grpChkProp.Controls.Add(this.chkJrnLetterQuality);
			this.grpChkProp.Controls.Add(this.chkMapCharacterSet);
			this.grpChkProp.Controls.Add(this.chkCartridgeNotify);
			this.grpChkProp.Controls.Add(this.chkPowerNotify);
			this.grpChkProp.Controls.Add(this.chkFlagWhenIdle);
			this.grpChkProp.Location = new System.Drawing.Point(10, 28);
			this.grpChkProp.Name = "grpChkProp";
			this.grpChkProp.Size = new System.Drawing.Size(364, 203);
			this.grpChkProp.TabIndex = 84;
			this.grpChkProp.TabStop = false;
			// 
			// chkDeviceEnabled
			// 
			this.chkDeviceEnabled.Checked = true;
			this.chkDeviceEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDeviceEnabled.Location = new System.Drawing.Point(19, 166);
			this.chkDeviceEnabled.Name = "chkDeviceEnabled";
			this.chkDeviceEnabled.Size = new System.Drawing.Size(135, 28);
			this.chkDeviceEnabled.TabIndex = 8;
			this.chkDeviceEnabled.Text = "Device Enabled";
			this.chkDeviceEnabled.Visible = false;
			this.chkDeviceEnabled.CheckedChanged += new System.EventHandler(this.chkDeviceEnabled_CheckedChanged);
			// 
			// chkAsync
			// 
			this.chkAsync.Location = new System.Drawing.Point(19, 18);
			this.chkAsync.Name = "chkAsync";
			this.chkAsync.Size = new System.Drawing.Size(106, 28);
			this.chkAsync.TabIndex = 0;
			this.chkAsync.Text = "Async Mode";
			this.chkAsync.CheckedChanged += new System.EventHandler(this.chkAsync_CheckedChanged);
			// 
			// chkRecLetterQuality
			// 
			this.chkRecLetterQuality.Location = new System.Drawing.Point(202, 129);
			this.chkRecLetterQuality.Name = "chkRecLetterQuality";
			this.chkRecLetterQuality.Size = new System.Drawing.Size(134, 28);
			this.chkRecLetterQuality.TabIndex = 7;
			this.chkRecLetterQuality.Text = "RecLetterQuality";
			this.chkRecLetterQuality.CheckedChanged += new System.EventHandler(this.chkRecLetterQuality_CheckedChanged);
			// 
			// chkFreezeEvents
			// 
			this.chkFreezeEvents.Location = new System.Drawing.Point(202, 55);
			this.chkFreezeEvents.Name = "chkFreezeEvents";
			this.chkFreezeEvents.Size = new System.Drawing.Size(124, 28);
			this.chkFreezeEvents.TabIndex = 3;
			this.chkFreezeEvents.Text = "FreezeEvents";
			this.chkFreezeEvents.CheckedChanged += new System.EventHandler(this.chkFreezeEvents_CheckedChanged);
			// 
			// chkJrnLetterQuality
			// 
			this.chkJrnLetterQuality.Location = new System.Drawing.Point(19, 129);
			this.chkJrnLetterQuality.Name = "chkJrnLetterQuality";
			this.chkJrnLetterQuality.Size = new System.Drawing.Size(135, 28);
			this.chkJrnLetterQuality.TabIndex = 6;
			this.chkJrnLetterQuality.Text = "JrnLetterQuality";
			this.chkJrnLetterQuality.CheckedChanged += new System.EventHandler(this.chkJrnLetterQuality_CheckedChanged);
			// 
			// chkMapCharacterSet
			// 
			this.chkMapCharacterSet.Location = new System.Drawing.Point(19, 92);
			this.chkMapCharacterSet.Name = "chkMapCharacterSet";
			this.chkMapCharacterSet.Size = new System.Drawing.Size(144, 28);
			this.chkMapCharacterSet.TabIndex = 4;
			this.chkMapCharacterSet.Text = "Map Character Set";
			this.chkMapCharacterSet.CheckedChanged += new System.EventHandler(this.chkMapCharacterSet_CheckedChanged);
			// 
			// chkCartridgeNotify
			// 
			this.chkCartridgeNotify.Location = new System.Drawing.Point(202, 92);
			this.chkCartridgeNotify.Name = "chkCartridgeNotify";
			this.chkCartridgeNotify.Size = new System.Drawing.Size(124, 28);
			this.chkCartridgeNotify.TabIndex = 5;
			this.chkCartridgeNotify.Text = "Cartridge Notify";
			this.chkCartridgeNotify.CheckedChanged += new System.EventHandler(this.chkCartridgeNotify_CheckedChanged);
			// 
			// chkPowerNotify
			// 
			this.chkPowerNotify.Location = new System.Drawing.Point(19, 55);
			this.chkPowerNotify.Name = "chkPowerNotify";
			this.chkPowerNotify.Size = new System.Drawing.Size(125, 28);
			this.chkPowerNotify.TabIndex = 2;
			this.chkPowerNotify.Text = "Power Notify";
			this.chkPowerNotify.CheckedChanged += new System.EventHandler(this.chkPowerNotify_CheckedChanged);
			// 
			// chkFlagWhenIdle
			// 
			this.chkFlagWhenIdle.Location = new System.Drawing.Point(202, 18);
			this.chkFlagWhenIdle.Name = "chkFlagWhenIdle";
			this.chkFlagWhenIdle.Size = new System.Drawing.Size(124, 28);
			this.chkFlagWhenIdle.TabIndex = 1;
			this.chkFlagWhenIdle.Text = "FlagWhenIdle";
			this.chkFlagWhenIdle.CheckedChanged += new System.EventHandler(this.chkFlagWhenIdle_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(672, 397);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(134, 26);
			this.btnClose.TabIndex = 30;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(384, 397);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(134, 26);
			this.btnReset.TabIndex = 28;
			this.btnReset.Text = "&Reset Properties";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnModify
			// 
			this.btnModify.Enabled = false;
			this.btnModify.Location = new System.Drawing.Point(528, 397);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(134, 26);
			this.btnModify.TabIndex = 29;
			this.btnModify.Text = "&Update Properties";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// grpTxtProp
			// 
			this.grpTxtProp.Location = new System.Drawing.Point(384, 28);
			this.grpTxtProp.Name = "grpTxtProp";
			this.grpTxtProp.Size = new System.Drawing.Size(422, 360);
			this.grpTxtProp.TabIndex = 85;
			this.grpTxtProp.TabStop = false;
			// 
			// btnView
			// 
			this.btnView.Location = new System.Drawing.Point(384, 397);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(134, 26);
			this.btnView.TabIndex = 88;
			this.btnView.Text = "&View Properties";
			this.btnView.Visible = false;
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// chkCapStatisticReporting
			// 
			this.chkCapStatisticReporting.AutoSize = true;
			this.chkCapStatisticReporting.Location = new System.Drawing.Point(202, 170);
			this.chkCapStatisticReporting.Name = "chkCapStatisticReporting";
			this.chkCapStatisticReporting.Size = new System.Drawing.Size(166, 21);
			this.chkCapStatisticReporting.TabIndex = 9;
			this.chkCapStatisticReporting.Text = "CapStatisticReporting";
			this.chkCapStatisticReporting.UseVisualStyleBackColor = true;
			// 
			// RALREVEXSetProperties
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(892, 657);
			this.Controls.Add(this.gprProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RALREVEXSetProperties";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sample OPOS Properties - View/Edit";
			this.Load += new System.EventHandler(this.RALREVEXSetProperties_Load);
			this.gprProperties.ResumeLayout(false);
			this.gprProperties.PerformLayout();
			this.grpCmb.ResumeLayout(false);
			this.grpCmb.PerformLayout();
			this.grpPageModeProp.ResumeLayout(false);
			this.grpPageModeProp.PerformLayout();
			this.grpChkProp.ResumeLayout(false);
			this.grpChkProp.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

       private void SetProperties_Load(object sender, System.EventArgs e)
        {
               
        }
		/// <summary>
		/// This method fills up the combbo box with Rotate Special Values
		/// </summary>
        private void LoadRotateSpecial()
        {
			// Clearing first drops the designer items and keeps repeat calls from adding
			// duplicates. The item text is the enum name, for example Rotation.Left90 becomes
			// "Left90". SetProperties selects by that same text, and the selection handler matches
			// it after ToUpper.
			cmbRotateSpecial.Items.Clear();
			cmbRotateSpecial.Items.Add(Rotation.Left90.ToString());
			cmbRotateSpecial.Items.Add(Rotation.Normal.ToString());
			cmbRotateSpecial.Items.Add(Rotation.Right90.ToString());
			cmbRotateSpecial.Items.Add(Rotation.Rotate180.ToString());

        }

		/// <summary>
		/// This method fills up the combbo box with Map Mode Values
		/// </summary>
		private void LoadMapMode()
		{
			// Items are enum names such as "Dots" and "Twips". The handler matches on text, not
			// index, so the listing order does not matter.
			cmbMapMode.Items.Clear();
			cmbMapMode.Items.Add(MapMode.Dots.ToString());
			cmbMapMode.Items.Add(MapMode.English.ToString());
			cmbMapMode.Items.Add(MapMode.Metric.ToString());
			cmbMapMode.Items.Add(MapMode.Twips.ToString());

		}
                
		/// <summary>
		/// This method fills up the combbo box with Page Mode Direction Values
		/// </summary>
		private void LoadPageModeDirection()
	   { 
            // Listed in alphabetical order rather than enum order. Both SetProperties and
            // cmbPgDirection_SelectedIndexChanged work from the text, so the position of an item
            // has no effect.
            cmbPgDirection.Items.Clear();
			cmbPgDirection.Items.Add(PageModePrintDirection.BottomToTop.ToString());
			cmbPgDirection.Items.Add(PageModePrintDirection.LeftToRight.ToString());
			cmbPgDirection.Items.Add(PageModePrintDirection.RightToLeft.ToString());
			cmbPgDirection.Items.Add(PageModePrintDirection.TopToBottom.ToString());
	   }

		/// <summary>
		/// This method fills up the combbo box with Cartridge insert Values
		/// </summary>
		private void LoadCurrentCartridge()
		{
			#region Receipt Current Cartridge color
			// Both cartridge combos get the same twelve PrinterColors names, each turned into text
			// with ToString. The receipt and journal handlers have one case for each of these
			// names.
			cmbRecCurrCartidge.Items.Clear();
			cmbRecCurrCartidge.Items.Add(PrinterColors.Custom1.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Custom2.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Custom3.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Custom4.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Custom5.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Custom6.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Cyan.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Full.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Magenta.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.None.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Primary.ToString());
			cmbRecCurrCartidge.Items.Add(PrinterColors.Yellow.ToString());
			#endregion

			#region Journal Current Cartridge color		
			// Filled separately because each combo needs its own item list. Sharing one list
			// object between two ComboBoxes is not possible.
			cmbJrnCurrCartidge.Items.Clear();
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Custom1.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Custom2.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Custom3.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Custom4.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Custom5.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Custom6.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Cyan.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Full.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Magenta.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.None.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Primary.ToString());
			cmbJrnCurrCartidge.Items.Add(PrinterColors.Yellow.ToString());
			#endregion
		}     

       
        /// <summary>
        /// This method shows the properties of UPOS printer device in UI for the user to view
        /// </summary>
        private void SetProperties()
        {
			// Assigning SelectedItem selects the item with equal text and fires
			// SelectedIndexChanged. That is how currentMapMode and the other current* fields get
			// their starting values from the device. It also enables the Update button, which is
			// why callers disable it afterwards.
			cmbMapMode.SelectedItem = objPOSPrinter.MapMode.ToString();
			cmbRecCurrCartidge.SelectedItem = objPOSPrinter.RecCurrentCartridge.ToString();
			cmbJrnCurrCartidge.SelectedItem = objPOSPrinter.JrnCurrentCartridge.ToString();
			cmbRotateSpecial.SelectedItem = objPOSPrinter.RotateSpecial.ToString();
			cmbPgDirection.SelectedItem = objPOSPrinter.PageModePrintDirection.ToString();
			// For example, PrinterStation.Journal selects "Journal". A station name outside the
			// two designer items finds no match here.
			cmbPageModeStation.SelectedItem =  objPOSPrinter.PageModeStation.ToString(); 
			
			// Starting checked and clearing only on Disabled means any other CartridgeNotify value
			// shows as checked.
			chkCartridgeNotify.Checked = true;
			chkAsync.Checked = objPOSPrinter.AsyncMode;

			if (objPOSPrinter.CartridgeNotify == PrinterCartridgeNotify.Disabled)
			{
				chkCartridgeNotify.Checked = false;
			}

			// Same pattern as above: every PowerNotify value except Disabled shows as checked.
			chkPowerNotify.Checked = true;

			if (objPOSPrinter.PowerNotify == PowerNotification.Disabled)
			{
				chkPowerNotify.Checked = false;
			}

			chkFlagWhenIdle.Checked = objPOSPrinter.FlagWhenIdle;
			chkFreezeEvents.Checked = objPOSPrinter.FreezeEvents;
			chkRecLetterQuality.Checked = objPOSPrinter.RecLetterQuality;
			chkJrnLetterQuality.Checked = objPOSPrinter.JrnLetterQuality;
			chkMapCharacterSet.Checked = objPOSPrinter.MapCharacterSet;

			// Setting Text fires TextChanged, which also enables the Update button.
			txtHoriPos.Text = objPOSPrinter.PageModeHorizontalPosition.ToString();
			txtVerticalPos.Text = objPOSPrinter.PageModeVerticalPosition.ToString();

			// These journal metrics go into hidden boxes. Update reads them only to check that
			// they are not empty.
			txtJrnLineChars.Text = objPOSPrinter.JrnLineChars.ToString();
			txtJrnLineHeight.Text = objPOSPrinter.JrnLineHeight.ToString();
			txtJrnLineSpacing.Text = objPOSPrinter.JrnLineSpacing.ToString();

			txtRecLineChars.Text = objPOSPrinter.RecLineChars.ToString();
			txtRecLineHeight.Text = objPOSPrinter.RecLineHeight.ToString();
			txtRecLineSpacing.Text = objPOSPrinter.RecLineSpacing.ToString();
		
			// The X and Y components of PageModeArea are shown in the Width and Height boxes.
			// Those boxes are disabled and never written back.
			txtAreaWidth.Text = objPOSPrinter.PageModeArea.X.ToString();
			txtAreaHeight.Text= objPOSPrinter.PageModeArea.Y.ToString();

			// The four PageModePrintArea rectangle parts fill the print-area boxes that Update
			// turns back into a Rectangle.
			txtPgXpos.Text = objPOSPrinter.PageModePrintArea.X.ToString();
			txtPgYpos.Text = objPOSPrinter.PageModePrintArea.Y.ToString(); 
			txtPgWidth.Text = objPOSPrinter.PageModePrintArea.Width.ToString();
			txtPgHeight.Text = objPOSPrinter.PageModePrintArea.Height.ToString();

			// CharacterSet is a number shown as decimal text, which Update converts back with
			// Convert.ToInt32.
			txtCharacterSet.Text = objPOSPrinter.CharacterSet.ToString();
			
        }

		/// <summary>
		/// This event occurs when the Form get loads
		/// </summary>
		private void RALREVEXSetProperties_Load(object sender, System.EventArgs e)
		{
			// Any failure in the fill, read or listing steps stops the rest of Load. The error is
			// shown in a message box, and the form stays open with whatever was filled so far.
			try
			{
				// The combos must hold the enum names before SetProperties selects by text.
				// Otherwise the SelectedItem assignments find no match and the current* fields are
				// not set.
				LoadCurrentCartridge();
				LoadMapMode();
				LoadRotateSpecial();
				LoadPageModeDirection();
				SetProperties();
				// SetProperties fired the change handlers, which enabled Update, so it is turned
				// off again to show that nothing has been edited yet.
				btnModify.Enabled=false;
				// ViewProperties reads every listed property from the device. A failing getter
				// lands in the catch below.
				txtPropertiesView.Text =ViewProperties().ToString();
				chkAsync.Focus();
			}
			catch (Exception e1)
			{
				// Device errors carry an ErrorCode, so RaiseException can show a short text for
				// each one.
				if (e1 is Microsoft.PointOfService.PosControlException)           
				{
					RaiseException((Microsoft.PointOfService.PosControlException)e1);
				}
				else if (e1.Message.ToString() == "Exception has been thrown by the target of an invocation.")
				{
					// Reached only when the message matches this exact English text. Any other
					// wording falls to the last branch, which shows the raw message.
					MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2."
						+"Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)" 
						,"Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				else
				{
					MessageBox.Show(e1.Message.ToString(),"Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}


		/// <summary>
		///This event occurs when the Modify button clicked.
		/// </summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
			// The checks run in this order and stop at the first empty box, after focusing it. No
			// printer property has been written at that point.
			try
			{
				// Trim means a box holding only spaces counts as empty.
				if(txtCharacterSet.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Character Set Value","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtCharacterSet.Focus();
					return;
				}

				if(txtHoriPos.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Page Mode Horizontal Position","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtHoriPos.Focus();
					return;
				}
				
				if(txtVerticalPos.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Page Mode Vertical Position","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtVerticalPos.Focus();
					return;
				}

				if(txtPgXpos.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Print Area X position","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtPgXpos.Focus();
					return;
				}

				if(txtPgYpos.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Print Area Y position","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtPgYpos.Focus();
					return;
				}

				if(txtPgWidth.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Print Area Width","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtPgWidth.Focus();
					return;
				}

				if(txtPgHeight.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Print Area Height","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtPgHeight.Focus();
					return;
				}

				if(txtRecLineChars.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Receipt Line Chars","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtRecLineChars.Focus();
					return;
				}

				if(txtRecLineHeight.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Receipt Line Height","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtRecLineHeight.Focus();
					return;
				}

				if(txtRecLineSpacing.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Receipt Line Spacing","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtRecLineSpacing.Focus();
					return;
				}

				if(txtJrnLineChars.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Journal Line Chars","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtJrnLineChars.Focus();
					return;
				}

				if(txtJrnLineHeight.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Journal Line Height","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtJrnLineHeight.Focus();
					return;
				}

				if(txtJrnLineSpacing.Text.Trim().Length <= 0)
				{
					MessageBox.Show("Enter Journal Line Spacing","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtJrnLineSpacing.Focus();
					return;
				}
				
				// The four print-area values are converted before any write, so a bad value here
				// stops the update with the printer unchanged. Digit-only keys and MaxLength 4
				// keep typed values in 0 to 9999.
				int iPgXpos = Convert.ToInt32(txtPgXpos.Text.Trim());
				int iPgYpos = Convert.ToInt32(txtPgYpos.Text.Trim());
				int iPgWidth = Convert.ToInt32(txtPgWidth.Text.Trim());
				int iPgHeight = Convert.ToInt32(txtPgHeight.Text.Trim());


                // This is the first write to the device. If the text is not an integer, Convert
                // throws before anything is set. Later writes are not undone: if a setter further
                // down throws, the properties set before it keep their new values and the catch
                // shows the error.
                objPOSPrinter.CharacterSet = Convert.ToInt32(txtCharacterSet.Text.Trim());
				objPOSPrinter.AsyncMode = chkAsync.Checked;
				objPOSPrinter.FlagWhenIdle = chkFlagWhenIdle.Checked;
				objPOSPrinter.FreezeEvents = chkFreezeEvents.Checked;
				objPOSPrinter.MapCharacterSet = chkMapCharacterSet.Checked;
				// The two notify properties are written while the device is disabled.
				objPOSPrinter.DeviceEnabled = false;
				// The inner try has no catch. A failing notify setter still re-enables the device
				// in finally, and its exception then goes to the outer catch.
				try
				{
					if (chkPowerNotify.Checked == true)
					{
						objPOSPrinter.PowerNotify = PowerNotification.Enabled;
					}
					else
					{
						objPOSPrinter.PowerNotify = PowerNotification.Disabled;
					}

					if (chkCartridgeNotify.Checked == true)
					{
						objPOSPrinter.CartridgeNotify = PrinterCartridgeNotify.Enabled;
					}
					else
					{
						objPOSPrinter.CartridgeNotify = PrinterCartridgeNotify.Disabled;
					}
				}
				finally
				{
					// Runs whether or not the notify writes succeeded, so the printer is not left
					// disabled by this method.
					objPOSPrinter.DeviceEnabled = true;
				}

				// These come from the combo handlers, not from reading the combos now. A combo
				// whose handler never matched contributes its field's last or default value.
				objPOSPrinter.MapMode = currentMapMode;
				objPOSPrinter.PageModeStation = currentPageModeStation;
				objPOSPrinter.RecCurrentCartridge = currentRecPrnColor;
				objPOSPrinter.RotateSpecial = currentRotation;
				objPOSPrinter.RecLetterQuality = chkRecLetterQuality.Checked;
				// Journal cartridge and letter quality are written only when the printer reports a
				// journal station.
				if (objPOSPrinter.CapJrnPresent)
				{
					objPOSPrinter.JrnCurrentCartridge = currentJrnPrnColor;
					objPOSPrinter.JrnLetterQuality = chkJrnLetterQuality.Checked;
				}

				// Converted only here, after earlier writes. A conversion failure at this point
				// leaves CharacterSet, the flags and the combo-driven values already applied.
				objPOSPrinter.PageModeHorizontalPosition = Convert.ToInt32(txtHoriPos.Text.Trim());
				objPOSPrinter.PageModeVerticalPosition = Convert.ToInt32(txtVerticalPos.Text.Trim());

			    // Built from the values converted at the top. For example, X 0, Y 0, width 512 and
			    // height 800 give Rectangle(0, 0, 512, 800).
			    objPOSPrinter.PageModePrintArea = new Rectangle(iPgXpos,iPgYpos,iPgWidth,iPgHeight);
				objPOSPrinter.PageModePrintDirection = currentPageModeDir;
				// Disabled only after every write succeeded. On an exception the button stays
				// enabled so the user can retry.
				btnModify.Enabled = false;
				MessageBox.Show("Properties Updated Successfully" ,"Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// Re-reads the device so the listing shows the values the printer now reports, not
				// the ones typed.
				txtPropertiesView.Text =ViewProperties().ToString();
			}
			catch (Exception e1)
			{
				if (e1 is Microsoft.PointOfService.PosControlException)           
				{
					RaiseException((Microsoft.PointOfService.PosControlException)e1);
				}
				else if (e1.Message.ToString() == "Exception has been thrown by the target of an invocation.")
				{
					MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2."
						+"Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)" 
						,"Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				else
				{
					MessageBox.Show(e1.Message.ToString(),"Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}	
		}

		/// <summary>
		///This event occurs  when the Flag when Idle checkbox is checked or unchecked.
		/// </summary>
		private void chkFlagWhenIdle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Any change, including the programmatic ones from SetProperties, enables Update. Load
			// and Reset switch it off afterwards.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs  when the Power Notify checkbox is checked or unchecked.
		/// </summary>
		private void chkPowerNotify_CheckedChanged(object sender, System.EventArgs e)
		{
			// The check box only marks the form as edited. The Enabled or Disabled value is chosen
			// from its state in Update.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs when the Cartridge Notify checkbox is checked or unchecked.
		/// </summary>
		private void chkCartridgeNotify_CheckedChanged(object sender, System.EventArgs e)
		{
			// Like PowerNotify, its state is read in Update, where it is written while the device
			// is disabled.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs when the Freeze Events checkbox is checked or unchecked.
		/// </summary>
		private void chkFreezeEvents_CheckedChanged(object sender, System.EventArgs e)
		{
			// FreezeEvents is written from this box in Update together with the other flags.
			btnModify.Enabled=true;
		}
		
		/// <summary>
		///This event occurs when the Map Character set checkbox is checked or unchecked.
		/// </summary>
		private void chkMapCharacterSet_CheckedChanged(object sender, System.EventArgs e)
		{
			// MapCharacterSet is written from this box in Update.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs when the  Receipt Letter quality checkbox is checked or unchecked.
		/// </summary>
		private void chkRecLetterQuality_CheckedChanged(object sender, System.EventArgs e)
		{
			// RecLetterQuality is written without a capability check, unlike the journal
			// equivalent.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs when the Journal Letter quality checkbox is checked or unchecked.
		/// </summary>
		private void chkJrnLetterQuality_CheckedChanged(object sender, System.EventArgs e)
		{
			// The journal box's state matters only when CapJrnPresent is true at Update time.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs  when the Map Mode combobox selection changed.
		/// </summary>
		private void cmbMapMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Enables Update even when the new text matches no case.
			btnModify.Enabled = true;
			// SelectedItem must be non-null here. A call with no selected item would throw on
			// ToString.
			string strMapMode = cmbMapMode.SelectedItem.ToString().ToUpper();
			// Upper-casing makes the match independent of case. For example, "Dots" becomes
			// "DOTS", which gives MapMode.Dots.
			switch (strMapMode)
			{
				case "DOTS":
					currentMapMode = MapMode.Dots;
					break;
				case "ENGLISH":
					currentMapMode = MapMode.English;
					break;
				case "METRIC":
					currentMapMode = MapMode.Metric;
					break;
				case "TWIPS":
					currentMapMode = MapMode.Twips;
					break;
				// Unmatched text, such as a designer item that was not replaced, leaves
				// currentMapMode as it was.
				default:
					break;
			}

		}

		/// <summary>
		///This event occurs  when the Receipt Current Cartridge combobox selection changed.
		/// </summary>
		private void cmbRecCurrCartidge_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
			// For example, "Custom1" is upper-cased to "CUSTOM1" and selects
			// PrinterColors.Custom1. The twelve cases mirror the items added in
			// LoadCurrentCartridge.
			string strRecCurrCartidge = cmbRecCurrCartidge.SelectedItem.ToString().ToUpper();
			switch (strRecCurrCartidge)
			{
				case "CUSTOM1":
					currentRecPrnColor = PrinterColors.Custom1;
					break;
				case "CUSTOM2":
					currentRecPrnColor = PrinterColors.Custom2;
					break;
				case "CUSTOM3":
					currentRecPrnColor = PrinterColors.Custom3;
					break;
				case "CUSTOM4":
					currentRecPrnColor = PrinterColors.Custom4;
					break;
				case "CUSTOM5":
					currentRecPrnColor = PrinterColors.Custom5;
					break;
				case "CUSTOM6":
					currentRecPrnColor = PrinterColors.Custom6;
					break;
				case "MAGENTA":
					currentRecPrnColor = PrinterColors.Magenta;
					break;
				case "CYAN":				
                    currentRecPrnColor = PrinterColors.Cyan;
					break;
				case "FULL":
                    currentRecPrnColor = PrinterColors.Full;
					break;
				case "NONE":
                    currentRecPrnColor = PrinterColors.None;
					break;
				case "PRIMARY":
                    currentRecPrnColor = PrinterColors.Primary;
					break;
				case "YELLOW":
                    currentRecPrnColor = PrinterColors.Yellow;
					break;
				// Unmatched text leaves currentRecPrnColor at its previous or default value.
				default:
					break;
			}
		}

		/// <summary>
		///This event occurs  when the Journal Current Cartridge combobox selection changed.
		/// </summary>
		private void cmbJrnCurrCartidge_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
			// Same mapping as the receipt handler, stored in the journal field that Update writes
			// only when CapJrnPresent is true.
			string strJrnCurrCartidge = cmbJrnCurrCartidge.SelectedItem.ToString().ToUpper();
			switch (strJrnCurrCartidge)
			{
				case "CUSTOM1":
					currentJrnPrnColor = PrinterColors.Custom1;
					break;
				case "CUSTOM2":
					currentJrnPrnColor = PrinterColors.Custom2;
					break;
				case "CUSTOM3":
					currentJrnPrnColor = PrinterColors.Custom3;
					break;
				case "CUSTOM4":
					currentJrnPrnColor = PrinterColors.Custom4;
					break;
				case "CUSTOM5":
					currentJrnPrnColor = PrinterColors.Custom5;
					break;
				case "CUSTOM6":
					currentJrnPrnColor = PrinterColors.Custom6;
					break;
				case "MAGENTA":
					currentJrnPrnColor = PrinterColors.Magenta;
					break;
				case "CYAN":
					currentJrnPrnColor = PrinterColors.Cyan;
					break;
				case "FULL":
					currentJrnPrnColor = PrinterColors.Full;
					break;
				case "NONE":
					currentJrnPrnColor = PrinterColors.None;
					break;
				case "PRIMARY":
					currentJrnPrnColor = PrinterColors.Primary;
					break;
				case "YELLOW":
					currentJrnPrnColor = PrinterColors.Yellow;
					break;
				default:
					break;
			}
		}
		/// <summary>
		///This event occurs  when the Rotate Special combobox selection changed.
		/// </summary>
		private void cmbRotateSpecial_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
			// For example, "Rotate180" is upper-cased to "ROTATE180", which maps to
			// Rotation.Rotate180.
			string strRotateSpecial = cmbRotateSpecial.SelectedItem.ToString().ToUpper();

			switch (strRotateSpecial)
			{
				case "LEFT90":
					currentRotation= Rotation.Left90;
					break;
				case "NORMAL":
					currentRotation = Rotation.Normal;
					break;
				case "RIGHT90":
					currentRotation = Rotation.Right90;
					break;
				case "ROTATE180":
					currentRotation = Rotation.Rotate180;
					break;
				// Unmatched text keeps the previous rotation.
				default:
					break;

			}
		}
		/// <summary>
		///This event occurs  when the Vertical Position textbox value changed.
		/// </summary>
		private void txtVerticalPos_TextChanged(object sender, System.EventArgs e)
		{
			// Position boxes count as edits, and Update converts them after the earlier writes.
			btnModify.Enabled = true;
		}
		
		/// <summary>
		///This event occurs  when the Horizontal Position textbox value changed.
		/// </summary>
		private void txtHoriPos_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
		}
		
		/// <summary>
		///This event occurs  when the Receipt Line chars textbox value changed.
		/// </summary>
		private void txtRecLineChars_TextChanged(object sender, System.EventArgs e)
		{
			// The line-metric boxes are hidden, so in practice their handlers run only when
			// SetProperties fills them.
			btnModify.Enabled = true;
		}

		/// <summary>
		///This event occurs  when the Receipt Line height textbox value changed.
		/// </summary>
		private void txtRecLineHeight_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
		}

		/// <summary>
		///This event occurs  when the Receipt Line spacing textbox value changed.
		/// </summary>
		private void txtRecLineSpacing_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
		}

		/// <summary>
		///This event occurs  when the Journal Line chars textbox value changed.
		/// </summary>
		private void txtJrnLineChars_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
		}

		/// <summary>
		///This event occurs  when the Journal Line height textbox value changed.
		/// </summary>
		private void txtJrnLineHeight_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
		}

		/// <summary>
		///This event occurs  when the Jounrla Line spacing textbox value changed.
		/// </summary>
		private void txtJrnLineSpacing_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
		}

		/// <summary>
		///This event occurs  when the Reset button is clicked.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Re-reads the device into the controls, discarding unsaved edits. The change
				// handlers fire and re-derive the current* fields.
				SetProperties();
				// Turned off after SetProperties because its assignments re-enabled the button.
				btnModify.Enabled = false;
			}
			catch (Exception e1)
			{
				// Device errors get the short text from RaiseException. Any other exception shows
				// its own message.
				if (e1 is Microsoft.PointOfService.PosControlException)
				{
					RaiseException((Microsoft.PointOfService.PosControlException)e1);
				}
				else
				{
					MessageBox.Show(e1.Message.ToString(), "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		///This event occurs  when the Close button is clicked
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Only closes this dialog. The printer object is left as the caller supplied it.
			this.Close();
		}	
		
		/// <summary>
		///  This method is used to raise the exception that are generated for various error conditions
		/// </summary>
		/// <param name="objExcep"></param>
        private void RaiseException(Microsoft.PointOfService.PosControlException objExcep)
        {

			// The ErrorCode name is trimmed and upper-cased, then matched against the cases below.
			// For example, ErrorCode.Offline becomes "OFFLINE", which shows "Printer offline". Any
			// code name without a case goes to the message matching under default.
			switch (objExcep.ErrorCode.ToString().Trim().ToUpper()) 
			{
				case "EXTENEDERRORBADFORMAT":
					MessageBox.Show("Bad Format", "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "BUSY":
					MessageBox.Show("Printer Busy","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "CLAIMED": 
					MessageBox.Show("Printer already claimed","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "CLOSED": 
					MessageBox.Show("Printer closed","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXTENEDERRORCOVEROPEN": 
					MessageBox.Show(" Printer Cover open","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "DISABLED":
					MessageBox.Show("Printer not enabled","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXISTS":
					 MessageBox.Show("Specified value already exists","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "FAILURE":
					MessageBox.Show("Printer can't perform requested operation","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "NOEXIST":        
					MessageBox.Show("Specified value/file doesn't exist","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "NOHARDWARE": 
					MessageBox.Show("Printer not connected","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "NOSERVICE":
					MessageBox.Show("Check Configuration","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "NOTCLAIMED":
					MessageBox.Show("Printer not claimed","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "OFFLINE":
					MessageBox.Show("Printer offline","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "SUCCESS":
					MessageBox.Show("Success","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXTENEDERRORJRNCARTRIDGEEMPTY":
					MessageBox.Show("Cartridge empty","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
						
				case "EXTENEDERRORJRNCARTRIDGEREMOVED":
					MessageBox.Show("No Cartridge","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
						
				case "EXTENEDERRORJRNEMPTY":
					MessageBox.Show("Out of Paper","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXTENEDERRORJRNHEADCLEANING":
					MessageBox.Show("Head cleaning in progress","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXTENEDERRORRECCARTRIDGEEMPTY":
					MessageBox.Show("Cartridge empty","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXTENEDERRORRECCARTRIDGEREMOVED":
					MessageBox.Show("No Cartridge","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXTENEDERRORRECEMPTY":
					MessageBox.Show(" Out of Paper","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case "EXTENEDERRORRECHEADCLEANING":
					MessageBox.Show("Head cleaning in progress","Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;					       			
			
				default:
					// Both sides are upper-cased, so the comparison ignores case but otherwise
					// needs the exact sentence.
					string strMessage= objExcep.Message.ToString().Trim().ToUpper();			
                    if (strMessage == "The station specified by the PageModeStation property is not currently in page mode.".ToUpper())
                    {
                        MessageBox.Show("Set page mode", "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else if (strMessage == "PageModePrintArea must be set to a valid value before this action can be performed.".ToUpper())
                    {
                        MessageBox.Show("Set page mode print area", "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else if (strMessage == "The PageModeStation property must be set to a valid printer station before this method can be called.".ToUpper())
                    {
                        MessageBox.Show("Set page mode Station", "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else if (strMessage == "An attempt was made to perform an illegal or unsupported operation with the device, or an invalid parameter value was used.".ToUpper())
                    {
                        MessageBox.Show("Illegal Operation", "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else if (strMessage == "An invalid property value was specified.".ToUpper())
                    {
                        MessageBox.Show("Invalid property value", "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else if (strMessage == "An invalid parameter value was specified.".ToUpper())
                    {
                        MessageBox.Show("Invalid parameter value", "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // No known sentence matched, so the original message is shown in its
                        // original casing.
                        MessageBox.Show(objExcep.Message.ToString(), "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
					break;
			}			 
        }

        /// <summary>
        /// Builds a name=value line for each property by reading it live from the printer. "\r\n"
        /// separators make the multiline TextBox show one entry per line. Any getter that throws
        /// ends the listing, and the exception goes back to the caller's catch.
        /// </summary>
        private StringBuilder ViewProperties()
        {

			try
			{
				StringBuilder SB = new StringBuilder();
				string strBinaryConversion = string.Empty;
				string DecodeResult=string.Empty;
				Version ObjVer = new Version(); 
				/*
				 * The following Properites are meant for the UnifiedPOS Control 
				 * Object and do not apply to this service object.
				 */
				if (objPOSPrinter is ILegacyControlObject)
				{
                    // Only for a legacy control object: Nibble or Decimal is written as text, and
                    // any other BinaryConversion leaves the string empty. Objects that are not
                    // legacy report "None".
                    if (((ILegacyControlObject)objPOSPrinter).BinaryConversion == BinaryConversion.Nibble) 
					strBinaryConversion = "Nibble";
                    else if (((ILegacyControlObject)objPOSPrinter).BinaryConversion == BinaryConversion.Decimal) 
					strBinaryConversion = "Decimal";

                    DecodeResult = ((ILegacyControlObject)objPOSPrinter).ControlObjectDescription;
					ObjVer = ((ILegacyControlObject)objPOSPrinter).ControlObjectVersion;
				}
				else
				{
					//.NET does not support userspace drivers.  BinaryConversions are not needed
					strBinaryConversion = "None";
				}
                // A header line and an underline come first, followed by the Cap* capability flags
                // and the common properties.
                SB.Append("UPOS Properties:");
                SB.Append("\r\n");
                SB.Append("================");
                SB.Append("\r\n");
                SB.Append("AsyncMode=").Append(objPOSPrinter.AsyncMode.ToString());
                SB.Append("\r\n");
                SB.Append("CapCharacterSet=").Append(objPOSPrinter.CapCharacterSet.ToString());
                SB.Append("\r\n");
                SB.Append("CapCompareFirmwareVersion=").Append(objPOSPrinter.CapCompareFirmwareVersion.ToString());
                SB.Append("\r\n");
                SB.Append("CapConcurrentJrnRec=").Append(objPOSPrinter.CapConcurrentJrnRec.ToString());
                SB.Append("\r\n");
                SB.Append("CapConcurrentRecSlp=").Append(objPOSPrinter.CapConcurrentRecSlp.ToString());
                SB.Append("\r\n");
                SB.Append("CapConcurrentJrnSlp=").Append(objPOSPrinter.CapConcurrentJrnSlp.ToString());
                SB.Append("\r\n");
                SB.Append("CapConcurrentPageMode=").Append(objPOSPrinter.CapConcurrentPageMode.ToString());
                SB.Append("\r\n");
                SB.Append("CapCoverSensor=").Append(objPOSPrinter.CapCoverSensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrn2Color=").Append(objPOSPrinter.CapJrn2Color.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnBold=").Append(objPOSPrinter.CapJrnBold.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnCartridgeSensor=").Append(objPOSPrinter.CapJrnCartridgeSensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnColor=").Append(objPOSPrinter.CapJrnColor.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnDHigh=").Append(objPOSPrinter.CapJrnDHigh.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnDWide=").Append(objPOSPrinter.CapJrnDWide.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnDWideDHigh=").Append(objPOSPrinter.CapJrnDWideDHigh.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnEmptySensor=").Append(objPOSPrinter.CapJrnEmptySensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnItalic=").Append(objPOSPrinter.CapJrnItalic.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnNearEndSensor=").Append(objPOSPrinter.CapJrnNearEndSensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnPresent=").Append(objPOSPrinter.CapJrnPresent.ToString());
                SB.Append("\r\n");
                SB.Append("CapJrnUnderline=").Append(objPOSPrinter.CapJrnUnderline.ToString());
                SB.Append("\r\n");
                SB.Append("CapMapCharacterSet=").Append(objPOSPrinter.CapMapCharacterSet.ToString());
                SB.Append("\r\n");
                SB.Append("CapPowerReporting=").Append(objPOSPrinter.CapPowerReporting.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecPresent=").Append(objPOSPrinter.CapRecPresent.ToString());
                SB.Append("\r\n");
                SB.Append("CapRec2Color=").Append(objPOSPrinter.CapRec2Color.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecBarCode=").Append(objPOSPrinter.CapRecBarCode.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecBitmap=").Append(objPOSPrinter.CapRecBitmap.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecBold=").Append(objPOSPrinter.CapRecBold.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecCartridgeSensor=").Append(objPOSPrinter.CapRecCartridgeSensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecColor=").Append(objPOSPrinter.CapRecColor.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecDHigh=").Append(objPOSPrinter.CapRecDHigh.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecDWide=").Append(objPOSPrinter.CapRecDWide.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecDWideDHigh=").Append(objPOSPrinter.CapRecDWideDHigh.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecEmptySensor=").Append(objPOSPrinter.CapRecEmptySensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecItalic=").Append(objPOSPrinter.CapRecItalic.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecLeft90=").Append(objPOSPrinter.CapRecLeft90.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecRight90=").Append(objPOSPrinter.CapRecRight90.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecRotate180=").Append(objPOSPrinter.CapRecRotate180.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecNearEndSensor=").Append(objPOSPrinter.CapRecNearEndSensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecStamp=").Append(objPOSPrinter.CapRecStamp.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecUnderline=").Append(objPOSPrinter.CapRecUnderline.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlp2Color=").Append(objPOSPrinter.CapSlp2Color.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpBarCode=").Append(objPOSPrinter.CapSlpBarCode.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpBitmap=").Append(objPOSPrinter.CapSlpBitmap.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpBold=").Append(objPOSPrinter.CapSlpBold.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpBothSidesPrint=").Append(objPOSPrinter.CapSlpBothSidesPrint.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpCartridgeSensor=").Append(objPOSPrinter.CapSlpCartridgeSensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpColor=").Append(objPOSPrinter.CapSlpColor.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpDHigh=").Append(objPOSPrinter.CapSlpDHigh.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpDWide=").Append(objPOSPrinter.CapSlpDWide.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpDWideDHigh=").Append(objPOSPrinter.CapSlpDWideDHigh.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpEmptySensor=").Append(objPOSPrinter.CapSlpEmptySensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpFullSlip=").Append(objPOSPrinter.CapSlpFullSlip.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpItalic=").Append(objPOSPrinter.CapSlpItalic.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpLeft90=").Append(objPOSPrinter.CapSlpLeft90.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpNearEndSensor=").Append(objPOSPrinter.CapSlpNearEndSensor.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpPageMode=").Append(objPOSPrinter.CapSlpPageMode.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpPresent=").Append(objPOSPrinter.CapSlpPresent.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpRight90=").Append(objPOSPrinter.CapSlpRight90.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpRotate180=").Append(objPOSPrinter.CapSlpRotate180.ToString());
                SB.Append("\r\n");
                SB.Append("CapSlpUnderline=").Append(objPOSPrinter.CapSlpUnderline.ToString());
                SB.Append("\r\n");
                SB.Append("CapStatisticsReporting=").Append(objPOSPrinter.CapStatisticsReporting.ToString());
                SB.Append("\r\n");
                SB.Append("CapTransaction=").Append(objPOSPrinter.CapTransaction.ToString());
                SB.Append("\r\n");
                SB.Append("CapUpdateFirmware=").Append(objPOSPrinter.CapUpdateFirmware.ToString());
                SB.Append("\r\n");
                SB.Append("CapUpdateStatistics=").Append(objPOSPrinter.CapUpdateStatistics.ToString());
                SB.Append("\r\n");
                SB.Append("CartridgeNotify=").Append(objPOSPrinter.CartridgeNotify.ToString());
                SB.Append("\r\n");
                SB.Append("CheckHealthText=").Append(objPOSPrinter.CheckHealthText.ToString());
                SB.Append("\r\n");
                SB.Append("Claimed=").Append(objPOSPrinter.Claimed.ToString());
                SB.Append("\r\n");
                SB.Append("State=").Append(objPOSPrinter.State.ToString());
                SB.Append("\r\n");
                SB.Append("Compatibility=").Append(objPOSPrinter.Compatibility.ToString());
                SB.Append("\r\n");
                SB.Append("DeviceDescription=").Append(objPOSPrinter.DeviceDescription.ToString());
                SB.Append("\r\n");
                SB.Append("DeviceEnabled=").Append(objPOSPrinter.DeviceEnabled.ToString());
                SB.Append("\r\n");
                SB.Append("ErrorLevel=").Append(objPOSPrinter.ErrorLevel.ToString());
                SB.Append("\r\n");
                SB.Append("ErrorStation=").Append(objPOSPrinter.ErrorStation.ToString());
                SB.Append("\r\n");
                SB.Append("ErrorString=").Append(objPOSPrinter.ErrorString.ToString());
                SB.Append("\r\n");
                SB.Append("FlagWhenIdle=").Append(objPOSPrinter.FlagWhenIdle.ToString());
                SB.Append("\r\n");
                SB.Append("FreezeEvents=").Append(objPOSPrinter.FreezeEvents.ToString());
                SB.Append("\r\n");
                SB.Append("MapCharacterSet=").Append(objPOSPrinter.MapCharacterSet.ToString());
                SB.Append("\r\n");
                SB.Append("MapMode=").Append(objPOSPrinter.MapMode.ToString());
                SB.Append("\r\n");
                SB.Append("OutputId=").Append(objPOSPrinter.OutputId.ToString());
                SB.Append("\r\n");
                SB.Append("PageModeArea=").Append(objPOSPrinter.PageModeArea.ToString());
                SB.Append("\r\n");
                SB.Append("PageModeDescriptor=").Append(objPOSPrinter.PageModeDescriptor.ToString());
                SB.Append("\r\n");
                SB.Append("PageModeHorizontalPosition=").Append(objPOSPrinter.PageModeHorizontalPosition.ToString());
                SB.Append("\r\n");
                SB.Append("PageModePrintArea=").Append(objPOSPrinter.PageModePrintArea.ToString());
                SB.Append("\r\n");
                SB.Append("PageModePrintDirection=").Append(objPOSPrinter.PageModePrintDirection.ToString());
                SB.Append("\r\n");
                SB.Append("PageModeStation=").Append(objPOSPrinter.PageModeStation.ToString());
                SB.Append("\r\n");
                SB.Append("PageModeVerticalPosition=").Append(objPOSPrinter.PageModeVerticalPosition.ToString());
                SB.Append("\r\n");
                SB.Append("PowerNotify=").Append(objPOSPrinter.PowerNotify.ToString());
                SB.Append("\r\n");
                SB.Append("PowerState=").Append(objPOSPrinter.PowerState.ToString());

                SB.Append("\r\n");
                SB.Append("RotateSpecial =").Append(objPOSPrinter.RotateSpecial.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecMarkFeed =").Append(objPOSPrinter.CapRecMarkFeed.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecPageMode =").Append(objPOSPrinter.CapRecPageMode.ToString());
                SB.Append("\r\n");
                SB.Append("CapRecPaperCut =").Append(objPOSPrinter.CapRecPaperCut.ToString());

                SB.Append("\r\n");
                SB.Append("BinaryConversion =").Append(strBinaryConversion.ToString());
                SB.Append("\r\n");
                SB.Append("ControlObjectDescription =").Append("Test Application");
                SB.Append("\r\n");
                SB.Append("ControlObjectVersion =").Append("1.14.1");
                SB.Append("\r\n");
                SB.Append("ServiceObjectDescription =").Append(objPOSPrinter.ServiceObjectDescription.ToString());
                SB.Append("\r\n");
                SB.Append("ServiceObjectVersion =").Append(objPOSPrinter.ServiceObjectVersion.ToString());
                SB.Append("\r\n");
                SB.Append("PhysicalDeviceName =").Append(objPOSPrinter.DeviceName.ToString());
                SB.Append("\r\n");
                SB.Append("PhysicalDeviceDescription =").Append(objPOSPrinter.DeviceDescription.ToString());

                //
                //Control Properties
                //

                SB.Append("\r\n");
                // The doubled line break leaves a blank line before the printer-specific state
                // such as CharacterSet and the cartridge and paper status.
                SB.Append("\r\n");
                SB.Append("CharacterSet=").Append(objPOSPrinter.CharacterSet.ToString());
                SB.Append("\r\n");
                SB.Append("CoverOpen=").Append(objPOSPrinter.CoverOpen.ToString());
                SB.Append("\r\n");
                SB.Append("JrnCartridgeState=").Append(objPOSPrinter.JrnCartridgeState.ToString());
                SB.Append("\r\n");
                SB.Append("JrnCurrentCartridge=").Append(objPOSPrinter.JrnCurrentCartridge.ToString());
                SB.Append("\r\n");
                SB.Append("JrnEmpty=").Append(objPOSPrinter.JrnEmpty.ToString());
                SB.Append("\r\n");
                SB.Append("JrnLetterQuality=").Append(objPOSPrinter.JrnLetterQuality.ToString());
                SB.Append("\r\n");
                SB.Append("JrnLineChars=").Append(objPOSPrinter.JrnLineChars.ToString());
                SB.Append("\r\n");
                SB.Append("JrnLineHeight=").Append(objPOSPrinter.JrnLineHeight.ToString());
                SB.Append("\r\n");
                SB.Append("JrnLineSpacing=").Append(objPOSPrinter.JrnLineSpacing.ToString());
                SB.Append("\r\n");
                SB.Append("JrnLineWidth=").Append(objPOSPrinter.JrnLineWidth.ToString());
                SB.Append("\r\n");
                SB.Append("JrnNearEnd=").Append(objPOSPrinter.JrnNearEnd.ToString());
                SB.Append("\r\n");
                SB.Append("RecCartridgeState=").Append(objPOSPrinter.RecCartridgeState.ToString());
                SB.Append("\r\n");
                SB.Append("RecCurrentCartridge=").Append(objPOSPrinter.RecCurrentCartridge.ToString());
                SB.Append("\r\n");
                SB.Append("RecEmpty=").Append(objPOSPrinter.RecEmpty.ToString());
                SB.Append("\r\n");
                SB.Append("RecLetterQuality=").Append(objPOSPrinter.RecLetterQuality.ToString());
                SB.Append("\r\n");
                SB.Append("RecLineChars=").Append(objPOSPrinter.RecLineChars.ToString());
                SB.Append("\r\n");
                SB.Append("RecLineHeight=").Append(objPOSPrinter.RecLineHeight.ToString());
                SB.Append("\r\n");
                SB.Append("RecLineSpacing=").Append(objPOSPrinter.RecLineSpacing.ToString());
                SB.Append("\r\n");
                SB.Append("RecLinesToPaperCut=").Append(objPOSPrinter.RecLinesToPaperCut.ToString());
                SB.Append("\r\n");
                SB.Append("RecLineWidth=").Append(objPOSPrinter.RecLineWidth.ToString());
                SB.Append("\r\n");
                SB.Append("RecNearEnd=").Append(objPOSPrinter.RecNearEnd.ToString());
                SB.Append("\r\n");
                SB.Append("RecSidewaysMaxChars=").Append(objPOSPrinter.RecSidewaysMaxChars.ToString());
                SB.Append("\r\n");
                SB.Append("RecSidewaysMaxLines=").Append(objPOSPrinter.RecSidewaysMaxLines.ToString());
                SB.Append("\r\n");

                string strValues = string.Empty;
                // Null entries are skipped, and a comma goes only between kept names. For example,
                // entries A, null, B give "A,B". An empty list leaves nothing after the equals
                // sign.
                for (int i = 0; i < objPOSPrinter.FontTypefaceList.Length; i++)
                {
                    if (objPOSPrinter.FontTypefaceList[i] != null)
                    {
                        if (strValues.Length > 0)
                        {
                            strValues += "," + objPOSPrinter.FontTypefaceList[i].ToString();
                        }
                        else
                        {
                            strValues = objPOSPrinter.FontTypefaceList[i].ToString();
                        }
                    }
                }

                SB.Append("FontTypefaceList Values=").Append(strValues);
                SB.Append("\r\n");

                strValues = string.Empty;
                // Joins every element with commas and no null check. The first element is written
                // without a leading comma.
                for (int i = 0; i < objPOSPrinter.RecBarCodeRotationList.Length; i++)
                {
                    if (strValues.Length > 0)
                    {
                        strValues += "," + objPOSPrinter.RecBarCodeRotationList[i].ToString();
                    }
                    else
                    {
                        strValues = objPOSPrinter.RecBarCodeRotationList[i].ToString();
                    }
                }

                SB.Append("RecBarCodeRotationList Values=").Append(strValues);
                SB.Append("\r\n");

                strValues = string.Empty;
                for (int i = 0; i < objPOSPrinter.RecBitmapRotationList.Length; i++)
                {
                    if (strValues.Length > 0)
                    {
                        strValues += "," + objPOSPrinter.RecBitmapRotationList[i].ToString();
                    }
                    else
                    {
                        strValues = objPOSPrinter.RecBitmapRotationList[i].ToString();
                    }
                }

                SB.Append("RecBitmapRotationList Values=").Append(strValues);
                SB.Append("\r\n");

                strValues = string.Empty;
                // For example, a list holding 42 and 56 produces "RecLineCharsList Values=42,56".
                for (int i = 0; i < objPOSPrinter.RecLineCharsList.Length; i++)
                {
                    if (strValues.Length > 0)
                    {
                        strValues += "," + objPOSPrinter.RecLineCharsList[i].ToString();
                    }
                    else
                    {
                        strValues = objPOSPrinter.RecLineCharsList[i].ToString();
                    }
                }

                SB.Append("RecLineCharsList Values=").Append(strValues);
                SB.Append("\r\n");

                strValues = string.Empty;
                for (int i = 0; i < objPOSPrinter.JrnLineCharsList.Length; i++)
                {
                    if (strValues.Length > 0)
                    {
                        strValues += "," + objPOSPrinter.JrnLineCharsList[i].ToString();
                    }
                    else
                    {
                        strValues = objPOSPrinter.JrnLineCharsList[i].ToString();
                    }
                }

                SB.Append("JrnLineCharsList Values=").Append(strValues);
                SB.Append("\r\n");

                strValues = string.Empty;
                // The supported character-set numbers are listed the same way. A value from this
                // list is what the Character Set box expects.
                for (int i = 0; i < objPOSPrinter.CharacterSetList.Length; i++)
                {
                    if (strValues.Length > 0)
                    {
                        strValues += "," + objPOSPrinter.CharacterSetList[i].ToString();
                    }
                    else
                    {
                        strValues = objPOSPrinter.CharacterSetList[i].ToString();
                    }
                }

                SB.Append("CharacterSetList Values=").Append(strValues);
                SB.Append("\r\n"); 
                // Callers call ToString on the builder and put the text straight into
                // txtPropertiesView.
                return SB;
            }
            catch (Exception exe)
            {
                throw exe; 
            }

        }

		/// <summary>
		/// This event occurs when the View button is clicked
		/// </summary>
		private void btnView_Click(object sender, System.EventArgs e)
		{
			try
			{				
				// Refreshes the listing from the device. Failures are reported the same way as in
				// Load.
				txtPropertiesView.Text = ViewProperties().ToString();
			}
			catch (Exception e1)
			{
				if (e1 is Microsoft.PointOfService.PosControlException)
				{
					RaiseException((Microsoft.PointOfService.PosControlException)e1);
				}
				else if (e1.Message.ToString() == "Exception has been thrown by the target of an invocation.")
				{
					MessageBox.Show("Problem may be any of the following\n1.Printer offline\n2."
						+ "Invalid Logical Name\n3.Invalid Configuration XML file(Duplicate)"
						, "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				else
				{
					MessageBox.Show(e1.Message.ToString(), "Sample OPOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}		
		}

		/// <summary>
		/// This event occurs  when the Async Mode checkbox is checked or unchecked.
		/// </summary>
		private void chkAsync_CheckedChanged(object sender, System.EventArgs e)
		{
			// AsyncMode is written from this box in Update, before the notify properties.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs  when the Area Width textbox value changed.
		/// </summary>
		private void txtAreaWidth_TextChanged(object sender, System.EventArgs e)
		{
			// The area boxes are disabled, so this runs only when SetProperties sets their text.
			btnModify.Enabled = true;
		}
		
		/// <summary>
		///This event occurs  when the Area Height textbox value changed.
		/// </summary>
		private void txtAreaHeight_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
		}

		/// <summary>
		///This event occurs  when the Page Mode Station combobox selection changed.
		/// </summary>
		private void cmbPageModeStation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
			// For example, "Journal" is upper-cased to "JOURNAL" and gives PrinterStation.Journal.
			string strPgStation = cmbPageModeStation.SelectedItem.ToString().ToUpper();
			switch (strPgStation)
			{
				case "RECEIPT":
                    currentPageModeStation = PrinterStation.Receipt;
					break;
				case "JOURNAL":
                    currentPageModeStation = PrinterStation.Journal;
					break;
				case "TWORECEIPTJOURNAL":
                    currentPageModeStation = PrinterStation.TwoReceiptJournal;
					break;
				default:
					break;
			}
		}

		/// <summary>
		///This event occurs  when the Page Mode direction combobox selection changed.
		/// </summary>
		private void cmbPgDirection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled = true;
			// The same text-to-enum mapping: "TopToBottom" becomes "TOPTOBOTTOM" and gives
			// PageModePrintDirection.TopToBottom.
			string strPgDir = cmbPgDirection.SelectedItem.ToString().ToUpper();

			switch (strPgDir)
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
					// Unlike the other handlers, an unmatched name resets the direction to the
					// enum default instead of keeping the previous value.
					currentPageModeDir = default(PageModePrintDirection);
					break;
			}
		}
		
		/// <summary>
		///This event occurs  when the Print Area Xpos textbox value changed.
		/// </summary>

		private void txtPgXpos_TextChanged(object sender, System.EventArgs e)
		{
			// The print-area boxes feed the Rectangle that Update builds.
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs  when the Print Area Ypos textbox value changed.
		/// </summary>
		private void txtPgYpos_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs  when the Print Area Width textbox value changed.
		/// </summary>
		private void txtPgWidth_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled=true;
		}

		/// <summary>
		///This event occurs  when the Print Area Height textbox value changed.
		/// </summary>
		private void txtPgHeight_TextChanged(object sender, System.EventArgs e)
		{
			btnModify.Enabled=true;
		}

		/// <summary>
		/// This event enable only numeric chars in Vertical Position textbox and Backspace
		/// </summary>
		private void txtVerticalPos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				// Setting Handled drops the keystroke, so only digits and backspace (0x08) reach
				// the box. A minus sign cannot be typed, so typed values are non-negative.
				// char.IsDigit also accepts non-ASCII decimal digits, and those then reach
				// Convert.ToInt32 in Update.
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Horizontal Position textbox and Backspace
		/// </summary>
		private void txtHoriPos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				// Same filter for the horizontal position, which Update converts after the
				// combo-driven writes.
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// This event enable only numeric chars in  Print Area Xpos textbox and Backspace
		/// </summary>
		private void txtPgXpos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				// The filter and MaxLength 4 keep the typed X position within 0 to 9999 before it
				// goes into the Rectangle.
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in  Print Area Ypos textbox and Backspace
		/// </summary>
		private void txtPgYpos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				// Same digit-and-backspace filter for the Y position of the print area.
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Print Area Width textbox and Backspace
		/// </summary>
		private void txtPgWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				// Same filter for the print-area width.
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Print Area Height textbox and Backspace
		/// </summary>
		private void txtPgHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				// Same filter for the print-area height.
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Receipt Line Chars textbox and Backspace
		/// </summary>
		private void txtRecLineChars_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				// Same filter for a hidden box that Update only checks for being non-empty.
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Journal Line Chars textbox and Backspace
		/// </summary>
		private void txtJrnLineChars_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in  Receipt Line Height textbox and Backspace
		/// </summary>
		private void txtRecLineHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Journal Line Height textbox and Backspace
		/// </summary>
		private void txtJrnLineHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Journal Line Spacing textbox and Backspace
		/// </summary>
		private void txtJrnLineSpacing_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// This event enable only numeric chars in Receipt Line Spacing textbox and  Backspace
		/// </summary>
		private void txtRecLineSpacing_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//allow digits and backspace only
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		///This event occurs  when the Device Enabled checkbox is checked or unchecked.
		/// </summary>
		private void chkDeviceEnabled_CheckedChanged(object sender, EventArgs e)
		{
			// The box is hidden and has no effect on Update beyond enabling the button.
			btnModify.Enabled = true;
		}

		private void txtCharacterSet_TextChanged(object sender, EventArgs e)
		{
			// Character-set text enables Update like the other boxes. Without a key filter, any
			// characters can be typed.
			btnModify.Enabled = true;
		}
	}
}
