/*
 * Builds a fixed-size dialog in code showing the product name and version that Application
 * reports. The OK button closes it with DialogResult.OK and is also the button Enter presses.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Core.ExternalData.Forms
{
    /// <summary>The program's name and version.</summary>
    public class About : Form
    {
        public About()
        {
            Text = "About " + Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 100);
            Label lbl_Product = new Label { Name = "lbl_Product", Location = new Point(12, 12), Size = new Size(296, 40),
                                            Text = Application.ProductName + "\r\nVersion " + Application.ProductVersion };
            // Setting DialogResult on the button closes the form by itself when it is shown with
            // ShowDialog.
            Button btn_OK = new Button { Name = "btn_OK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(233, 64) };
            AcceptButton = btn_OK;
            Controls.AddRange(new Control[] { lbl_Product, btn_OK });
        }
    }
}
