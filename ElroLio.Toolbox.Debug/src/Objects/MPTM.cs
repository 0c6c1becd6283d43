/*
 * Wraps a J2534 PASSTHRU_MSG with a user-given name, so messages can be listed and matched by
 * name, and builds a hover tooltip from the message's header fields and first data bytes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar;

using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.J2534.Defines;

using ElroLio.Driver.OBD2;





namespace ElroLio.Toolbox.Debug.Objects
{
    public class MPTM
    {
        private const string DefaultMessageName = "< Name this PassThru Message >";
        public PASSTHRU_MSG Message;

        public MPTM()
        {
            Global.SecMemZeroAndFree(ref this.Message);

            // Allocated after the clearing call, so every new message holds a 4128-byte
            // zero-filled Data buffer whatever that call left in Data.
            this.Message.Data = new byte[4128];
        }

        public string Name { get; set; }
        public string MsgName { get { return Name; } }
        public void SetMsgName(string Value) { Name = Value; }
        public string UniqueID { get; set; }

        public override string ToString()
        {
            // An empty name or the placeholder text falls back to object.ToString, the full type
            // name ElroLio.Toolbox.Debug.Objects.MPTM, which is the string ScriptingSubSys
            // compares when matching unnamed messages.
            if (string.IsNullOrEmpty(this.Name) || this.Name == MPTM.DefaultMessageName)
                return base.ToString();
            else
                return this.Name;
        }

        public SuperTooltipInfo ToolTipInfo
        {
            get
            {
                // A new tooltip is built on every read, so it always shows the message's current
                // field values.
                SuperTooltipInfo ret = new SuperTooltipInfo();
                // Reads Data[0] through Data[11] unconditionally, so Data must hold at least 12
                // bytes; header fields print decimal then hex, for example DataSize 18 shows as 18
                // (12 ), data bytes print in decimal only, and a ProtocolID with no enum name
                // prints as its number.
                ret.BodyText =
                    "Protocol ID: " + ((J2534API.J2534_1.ProtocolID)(int)this.Message.ProtocolID).ToString() + "\r\n" +
                    "Rx Status: " + this.Message.RxStatus.ToString() + " (" + this.Message.RxStatus.ToString("X") + " )\r\n" +
                    "Tx Flags: " + this.Message.TxFlags.ToString() + " (" + this.Message.TxFlags.ToString("X") + " )\r\n" +
                    "Time Stamp: " + this.Message.Timestamp.ToString() + " (" + this.Message.Timestamp.ToString("X") + " )\r\n" +
                    "Data Size: " + this.Message.DataSize.ToString() + " (" + this.Message.DataSize.ToString("X") + " )\r\n" +
                    "Extra Data Index: " + this.Message.ExtraDataIndex.ToString() + " (" + this.Message.ExtraDataIndex.ToString("X") + " )\r\n" +
                    "First 12 Bytes: " + this.Message.Data[0] + " " + this.Message.Data[1] + " " + this.Message.Data[2] + " " + this.Message.Data[3] + "\r\n" +
                    this.Message.Data[4] + " " + this.Message.Data[5] + " " + this.Message.Data[6] + " " + this.Message.Data[7] + "\r\n" +
                    this.Message.Data[8] + " " + this.Message.Data[9] + " " + this.Message.Data[10] + " " + this.Message.Data[11] + "\r\n";
                ret.HeaderText = "Message Contents";
                ret.FooterVisible = false;
                return ret;
            }
        }
    }
}
