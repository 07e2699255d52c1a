/*
 * Builds the About dialog entirely in the constructor, with no designer file: two labels and an OK
 * button at fixed pixel positions in a fixed-size window. The version text is read from the
 * running assembly's file each time a dialog is created. Because the button sets DialogResult.OK
 * and is also the AcceptButton, clicking it or pressing Enter ends ShowDialog with OK, with no
 * Click handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// The About dialog that the toolbar's About button opens: the product title, the file
    /// version of the program and an OK button that closes it.
    /// </summary>
    public class Help : Form
    {
        private Label lblTitle;
        private Label lblVersion;
        private Button btnOK;

        public Help()
        {
            lblTitle = new Label();
            lblVersion = new Label();
            btnOK = new Button();

            lblTitle.Location = new Point(16, 16);
            lblTitle.Size = new Size(260, 20);
            lblTitle.Text = "Contoso OPOS Device Manager";

            lblVersion.Location = new Point(16, 40);
            lblVersion.Size = new Size(260, 20);
            // FileVersion is null when the file has no version resource; the concatenation then
            // shows just "Version ".
            lblVersion.Text = "Version " + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(108, 72);
            btnOK.Size = new Size(75, 24);
            btnOK.Text = "OK";

            Controls.Add(lblTitle);
            Controls.Add(lblVersion);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            ClientSize = new Size(292, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
        }
    }
}
