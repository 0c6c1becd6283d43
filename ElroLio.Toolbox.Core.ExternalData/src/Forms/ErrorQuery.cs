/*
 * Turns a number typed in decimal or with a 0x prefix into the name of the matching
 * Globals.ERROR_IDS value. The Decode button, or Enter, parses the text and passes the number to
 * DisplayError. DisplayError can also be called directly with a code; it writes the code back in
 * hex together with its name.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ElroLio.Shared;

namespace ElroLio.Toolbox.Core.ExternalData.Forms
{
    /// <summary>Decodes a J2534 status code (Globals.ERROR_IDS) entered in decimal or 0x hex.</summary>
    public class ErrorQuery : Form
    {
        private readonly TextBox tb_ErrorCode;
        private readonly Button btn_Decode;
        private readonly Label lbl_ErrorName;

        public ErrorQuery()
        {
            Text = "J2534 Error Decoder";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(360, 80);
            tb_ErrorCode = new TextBox { Name = "tb_ErrorCode", Location = new Point(12, 12), Width = 240 };
            btn_Decode = new Button { Name = "btn_Decode", Text = "Decode", Location = new Point(262, 10), Width = 86 };
            lbl_ErrorName = new Label { Name = "lbl_ErrorName", Location = new Point(12, 46), Size = new Size(336, 24) };
            btn_Decode.Click += btn_Decode_Click;
            AcceptButton = btn_Decode;
            Controls.AddRange(new Control[] { tb_ErrorCode, btn_Decode, lbl_ErrorName });
        }

        public void DisplayError(int ErrorCode)
        {
            // X2 pads to at least two hex digits: 8 shows as 0x08, 26 as 0x1A.
            tb_ErrorCode.Text = "0x" + ErrorCode.ToString("X2");
            // The signed code is reinterpreted as unsigned for the lookup, so -1 is looked up as
            // 4294967295.
            uint Code = (uint)ErrorCode;
            lbl_ErrorName.Text = tb_ErrorCode.Text + ": " +
                (Enum.IsDefined(typeof(Globals.ERROR_IDS), Code) ? ((Globals.ERROR_IDS)Code).ToString() : "unknown J2534 error code");
        }

        private void btn_Decode_Click(object sender, EventArgs e)
        {
            string Entry = tb_ErrorCode.Text.Trim();
            int Code;
            // "0x1A" parses "1A" as hex, giving 26; text without the prefix is read as decimal in
            // the current culture.
            bool Hex = Entry.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
            if (Hex ? int.TryParse(Entry.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Code) : int.TryParse(Entry, out Code))
                DisplayError(Code);
            else
                lbl_ErrorName.Text = "Enter the code in decimal or as 0x hex.";
        }
    }
}
