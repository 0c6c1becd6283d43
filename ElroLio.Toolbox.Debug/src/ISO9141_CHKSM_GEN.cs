using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using System.Diagnostics;

namespace ElroLio.Toolbox.Debug
{
    public partial class ISO9141_CHKSM_GEN : Form
    {
        public ISO9141_CHKSM_GEN()
        {
            InitializeComponent();
            Global.InitForm(this);
        }

        public byte Result
        {
            get; set;
        }


        /// <summary>
        /// Adds every hex byte in tb_Source into a one-byte sum and shows it as 0x-prefixed hex.
        /// The first token that fails stops the run with an error dialog and shows no result.
        /// </summary>
        private void btn_Convert_Click(object sender, EventArgs e)
        {
            // Result is a byte, so the sum wraps modulo 256: DC 19 00 03 gives 0xF8, and DC 30
            // gives 0x0C.
            this.Result = 0;

            string[] input;
            string cleaned;
            string cleaned2;
            int i;
            bool Failed;
            byte[] dummy;

            // Any "0x" in the text switches the whole input to prefixed parsing, split at each
            // prefix.
            if (tb_Source.Text.Contains("0x"))
            {
                // A format         0xDC  0x19  0x0  0x3
                cleaned = tb_Source.Text.Replace("0x", "X");
                cleaned = cleaned.Replace(Environment.NewLine, "").Trim();
                input = cleaned.Split('X'); 
            }
            else
            {
                // Plain format     DC 19 00 03
                cleaned2 = tb_Source.Text.Replace(Environment.NewLine, "").Trim();
                input = cleaned2.Split(' ');
            }

            for (i = 0; i < input.Length; i++)
            {
                // Empty tokens come from the text before the first prefix or from repeated spaces,
                // and are skipped.
                if (input[i] != String.Empty)
                {
                    dummy = StringToByteArray(input[i].Trim(), false, out Failed);
                    if (Failed == false && dummy.Length > 0)
                    {
                        this.Result += (byte)dummy[0];
                        // A grey output box marks a successful run and the salmon colour below
                        // marks a failed one.
                        this.tb_Duplicate.BackColor = Color.FromArgb(140, 140, 140);
                    }
                    else
                    {
                        // An empty array means an odd length or a pair that Global.EvaluateFormat
                        // rejected. A non-empty array with Failed set means Convert.ToByte
                        // threw.
                        if (dummy.Length == 0)
                        {
                            Global.ShowErrorDialog(this, "Either no input was entered or an incorrect number of characters was entered." + System.Environment.NewLine + "The character: " + input[i].Trim().ToString() + " was not evaluated.");
                            // report the error
                            this.tb_Duplicate.BackColor = Color.FromArgb(241, 150, 139);
                            return;
                        }
                        else
                        {
                            // report the error
                            Global.ShowErrorDialog(this, "An error occured. Please check the string entered. String: " + input[i].Trim().ToString() + " was not evaluated.");
                            this.tb_Duplicate.BackColor = Color.FromArgb(241, 150, 139);
                            return;
                        }
                    }


                    if (dummy.Length == 0)
                    {
                        Global.ShowErrorDialog(this, "Either no input was entered or an incorrect number of characters was entered." + System.Environment.NewLine + "The character: " + input[i].Trim().ToString() + " was not evaluated.");
                        return;
                    }
                }
            }

            Global.ShowMessageDialog(this, "0x" + this.Result.ToString("X2"));
        }

        /// <summary>
        /// Converts a Hexadecimal string into a byte array.
        /// </summary>
        /// <param name="ahex">A string containing hexadecimal characters to be converted.</param>
        /// <param name="RemoveHeader">Indicates if the header characters (0x) should be removed from the string.</param>
        /// <param name="Failed">Indicates if the method experienced an error.</param>
        public static byte[] StringToByteArray(string ahex, Boolean RemoveHeader, out bool Failed)
        {
            // Failed is set only when conversion throws. Length and format failures return an
            // empty array with Failed still false.
            Failed = false;
            string hex;
            int hex_len;
            string dummy;
            byte[] arr;

            if (RemoveHeader)
            {
                hex = ahex.Replace("0x", "");
            }
            else
            {
                hex = ahex;
            }

            hex_len = hex.Length;
            dummy = hex.Replace(" ", "");
            if (dummy.Length % 2 != 0)
            {
                // uneven length
                return (new byte[0]);
            }

            arr = new byte[hex_len / 2];
            for (int i = 0; i < hex_len; i += 2)
            {
                try
                {
                    string SubString = hex.Substring(i, 2);
                    if (!Global.EvaluateFormat(SubString))
                    {
                        return (new byte[0]);
                    }

                    arr[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
                }
                catch (Exception)
                {
                    Failed = true;
                    // The array comes back partly filled, with zeros from the failing pair on.
                    return (arr);
                }
            }
            return (arr);
        }

        public void SetString(string Value)
        {
            this.tb_Duplicate.Text = Value;
        }
    }
}
