/*
 * Two small forms that convert text both ways between hex byte lists and printable ASCII. The top
 * box takes input, and the read-only box below it is recomputed on every edit.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Debug
{
    /// <summary>Shows hex bytes ("41 42 0x43") as ASCII text; bytes outside 0x20-0x7E show as '.'.</summary>
    public class BytToAsciiToolFrm : Form
    {
        private readonly TextBox tb_Bytes, tb_Ascii;

        public BytToAsciiToolFrm()
        {
            Text = "Byte to ASCII";
            ClientSize = new Size(420, 220);
            tb_Ascii = new TextBox { Name = "tb_Ascii", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
            tb_Bytes = new TextBox { Name = "tb_Bytes", Multiline = true, Dock = DockStyle.Top, Height = 100, Font = tb_Ascii.Font };
            // Each keystroke converts the whole text again, so a half-typed token briefly shows
            // the error message.
            tb_Bytes.TextChanged += (s, e) => tb_Ascii.Text = ToAscii(tb_Bytes.Text);
            // WinForms docks from the last-added control back, so adding the Fill box first lets
            // the Top box claim its strip and the Fill box take the rest.
            Controls.Add(tb_Ascii);
            Controls.Add(tb_Bytes);
            Global.InitForm(this);
        }

        public BytToAsciiToolFrm(string Bytes) : this() { SetString(Bytes); }

        public void SetString(string Bytes) { tb_Bytes.Text = Bytes; }

        private static string ToAscii(string Bytes)
        {
            try
            {
                // Tokens are split on spaces, tabs and line breaks, and only a lowercase "0x"
                // prefix is stripped. For example, "41 42 0x43 0A" gives "ABC." because 0x0A is
                // not printable.
                return new string(Bytes.Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => Convert.ToByte(t.StartsWith("0x") ? t.Substring(2) : t, 16))
                    .Select(b => b >= 0x20 && b < 0x7F ? (char)b : '.').ToArray());
            }
            catch (Exception e)
            {
                // A bad token such as "GG", or "100" (too big for a byte), shows its exception
                // message in the output box in place of the text.
                return e.Message;
            }
        }
    }

    /// <summary>Shows ASCII text as hex bytes.</summary>
    public class AsciiToByte : Form
    {
        public AsciiToByte()
        {
            Text = "ASCII to Byte";
            ClientSize = new Size(420, 220);
            TextBox bytes = new TextBox { Name = "tb_Bytes", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
            TextBox ascii = new TextBox { Name = "tb_Ascii", Multiline = true, Dock = DockStyle.Top, Height = 100, Font = bytes.Font };
            // Encoding.ASCII turns characters outside ASCII into '?', so "é" shows as "3F". Empty
            // input gives empty output.
            ascii.TextChanged += (s, e) => bytes.Text = string.Join(" ", Encoding.ASCII.GetBytes(ascii.Text).Select(b => b.ToString("X2")));
            Controls.Add(bytes);
            Controls.Add(ascii);
            Global.InitForm(this);
        }
    }
}
