/*
 * Wraps a row of input boxes as a reusable control for a read-by-address request, exposing each
 * field as a property. The address, command and data fields pass text straight through, and the
 * byte count is converted between the integer box and a big-endian byte array. Type always reports
 * GetDataByAddress.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ElroLio.Toolbox.j2534ToolBox.Controls {
    public partial class ReadByAddress : UserControl, _IDebugSubControl
    {
        public ReadByAddress()
        {
            InitializeComponent();
            // Tooltips are attached after InitializeComponent because that call creates both
            // superTooltip1 and the target controls.
            superTooltip1.SetSuperTooltip(cb_14229, new SuperTooltipInfo("Enable 14229 Mode", "", "Formats the command per the 14229 specification.", null, null, eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(Addr, new SuperTooltipInfo("Requested Address", "", "Adress that data is being requested from on the ECU", null, null, eTooltipColor.Office2003));
        }

        /// <summary>
        /// The text keeps the dash separators, since the designer sets the mask format to include
        /// literals, so a full entry reads like AA-AA-AA-AA.
        /// </summary>
        public string Address
        {
            get { return Addr.Text; }
            set { Addr.Text = value; }
        }

        public string Command
        {
            get { return Cmd.Text; }
            set { Cmd.Text = value; }
        }

        public string Data
        {
            get { return CmdData.Text; }
            set { CmdData.Text = value; }
        }

        public Byte[] NumBytes
        {
            get
            {
                Int32 i = 0;
                Byte[] arr;
                // BitConverter is little-endian, so the trimming below keeps the low-order bytes;
                // they are then sent high byte first, as ISO 14229 memorySize. 300 gives 01 2C.
                Byte[] bytes = BitConverter.GetBytes(iBytes.Value);

                // Picks the fewest bytes that hold the count: 255 gives one byte, 256 gives two,
                // and 70000 gives three.
                if (iBytes.Value <= 255)
                    i = 1;
                else if (iBytes.Value <= 65535)
                    i = 2;
                else if (iBytes.Value <= 16777215)
                    i = 3;
                else
                    i = 4;

                arr = new Byte[i];
                Array.Copy(bytes, arr, arr.Length);
                Array.Reverse(arr);
                return arr;
            }
            set
            {
                Byte[] bytes = new Byte[4];
                // Shorter arrays are zero-padded and only the first four bytes are read, high byte
                // first, matching the getter. Null throws.
                Byte[] be = (Byte[])value.Clone();
                // Flips back to low byte first for BitConverter, so {01, 2C} becomes {2C, 01, 00,
                // 00} and reads as 300.
                Array.Reverse(be);
                Array.Copy(be, bytes, Math.Min(be.Length, bytes.Length));
                iBytes.Value = BitConverter.ToInt32(bytes, 0);
            }
        }

        public Int32 Flags
        {
            get
            { return iFlags.Value; }
            set
            { iFlags.Value = value; }
        }

        public Boolean IsIso14229
        {
            get { return cb_14229.Checked; }
            set { cb_14229.Checked = value; }
        }

        /// <summary>
        /// Fixed value through which callers of the _IDebugSubControl interface can tell this
        /// control's kind.
        /// </summary>
        public DebugObject Type
        {
            get { return DebugObject.GetDataByAddress; }
        }
    }
}
