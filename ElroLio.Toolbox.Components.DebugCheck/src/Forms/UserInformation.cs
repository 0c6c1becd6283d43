/*
 * A fixed-size dialog that asks for a name, company, company number and e-mail address. The
 * constructor lays out each label and text box pair as one row. The OK and Cancel buttons close
 * the dialog with their DialogResult, and Enter and Esc do the same through AcceptButton and
 * CancelButton. The four properties read the boxes after ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Components.DebugCheck.Forms
{
    /// <summary>
    /// Asks for the case details that go with a debug log sent by e-mail. OK keeps them, Cancel drops the mail.
    /// </summary>
    public class UserInformation : Form
    {
        private readonly TextBox tb_Name = new TextBox();
        private readonly TextBox tb_Company = new TextBox();
        private readonly TextBox tb_Number = new TextBox();
        private readonly TextBox tb_Email = new TextBox();

        public UserInformation()
        {
            Text = "Case Information";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(330, 160);

            // The two arrays are matched by index. Rows are 28 pixels apart and each label sits 3
            // pixels lower than its box, so row 2 puts the label at y 69 and the box at y 66.
            string[] Labels = { "Name:", "Company:", "Company Number:", "E-mail:" };
            TextBox[] Boxes = { tb_Name, tb_Company, tb_Number, tb_Email };
            for (int i = 0; i < Boxes.Length; i++)
            {
                Controls.Add(new Label { Text = Labels[i], Location = new Point(10, 13 + i * 28), AutoSize = true });
                Boxes[i].Location = new Point(120, 10 + i * 28);
                Boxes[i].Width = 200;
                Controls.Add(Boxes[i]);
            }

            Button Ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(164, 125) };
            Button Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(245, 125) };
            Controls.Add(Ok);
            Controls.Add(Cancel);
            AcceptButton = Ok;
            CancelButton = Cancel;
        }

        /// <summary>
        /// Values are trimmed, so input made only of spaces reads as an empty string.
        /// </summary>
        public string FirstLastName { get { return tb_Name.Text.Trim(); } }
        public string CompanyName { get { return tb_Company.Text.Trim(); } }
        public string CompanyNumber { get { return tb_Number.Text.Trim(); } }
        public string EmailAddress { get { return tb_Email.Text.Trim(); } }
    }
}
