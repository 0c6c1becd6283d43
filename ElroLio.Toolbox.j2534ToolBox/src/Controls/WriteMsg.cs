/*
 * A user control that gathers one raw message to write: a four-group address, a one-group command,
 * up to seven data groups and an integer flags value. Each property reads or writes the matching
 * designer-created input, and Type reports the control as the raw send-command kind.
 */
namespace ElroLio.Toolbox.j2534ToolBox.Controls
{
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using ElroLio.Toolbox.j2534ToolBox;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class WriteMsg : UserControl, _IDebugSubControl
    {
        public WriteMsg()
        {
            this.InitializeComponent();
        }

        public string Address
        {
            get
            {
                // Returns the masked text with its dash separators, because TextMaskFormat
                // includes literals, e.g. "01-02-03-04".
                return this.Addr.Text;
            }
            set
            {
                this.Addr.Text = value;
            }
        }

        public string Command
        {
            get
            {
                return this.Cmd.Text;
            }
            set
            {
                this.Cmd.Text = value;
            }
        }

        public string Data
        {
            get
            {
                return this.CmdData.Text;
            }
            set
            {
                this.CmdData.Text = value;
            }
        }

        public int Flags
        {
            get
            {
                // Starts at 64 from the designer setup, and the input's minimum is 0.
                return this.iFlags.Value;
            }
            set
            {
                this.iFlags.Value = value;
            }
        }

        public DebugObject Type
        {
            get
            {
                return DebugObject.SendRawCommand;
            }
        }
    }
}
