/*
 * Shows a health check result in a fixed dialog. The caller must set status before the form loads,
 * since only the Load handler reads it; later changes are not shown. Tokens are matched
 * case-insensitively, translated when known and shown verbatim otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PosPrinterSO
{
    /// <summary>
    /// The dialog of the interactive health check: it shows the printer status that CheckHealth
    /// read (status: empty when ready, otherwise the ':'-separated tokens of CheckHealthStatus)
    /// until the operator closes it.
    /// </summary>
    public class ChkHealth : Form
    {
        public string status = string.Empty;

        private Label lblStatus;
        private Button btnOK;

        public ChkHealth()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();

            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Size = new Size(296, 60);
            this.lblStatus.Name = "lblStatus";

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(120, 80);
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(320, 116);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChkHealth";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CPCL Printer Health Check";
            this.Load += new EventHandler(this.ChkHealth_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One line per status token; an empty status means the printer is ready.
        /// </summary>
        private void ChkHealth_Load(object sender, EventArgs e)
        {
            if (status == null || status.Length == 0)
            {
                lblStatus.Text = "Printer is ready.";
                return;
            }
            string text = string.Empty;
            // For example "cover_open:XYZ" gives "Printer cover is open." and then "XYZ", each
            // ending in a line break; an empty token between two colons yields a blank line.
            foreach (string token in status.Split(':'))
            {
                switch (token.ToUpper())
                {
                    case "COVER_OPEN": text += "Printer cover is open.\r\n"; break;
                    case "PAPER_OUT": text += "Printer is out of paper.\r\n"; break;
                    case "NOT_RESPOND": text += "Printer does not respond.\r\n"; break;
                    default: text += token + "\r\n"; break;
                }
            }
            lblStatus.Text = text;
        }
    }
}
