/*
 * A WinForms debug panel that collects a pass-through filter's pattern and flow addresses and two
 * integer values, exposing each through a property that reads or writes the child control
 * directly. Editing the pattern box fills in the flow address through a TextChanged handler that
 * InitializeComponent wires up. That method builds every child control, so the constructor must
 * run it before any property is touched.
 */
#pragma warning disable 1591
namespace ElroLio.Toolbox.j2534ToolBox.Controls 
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;

    using ElroLio.Toolbox.Core;
    using ElroLio.Toolbox.Core.Managers;

    /// <summary>
    /// Debug panel for entering a pass-through filter; Type always reports SetFilter.
    /// </summary>
    public class WritePTFilter : UserControl, _IDebugSubControl
    {
        /// <summary>
        /// Holds designer-managed components; it is never assigned here, so Dispose skips it while
        /// it stays null.
        /// </summary>
        private IContainer components;
        private LabelX labelX3;
        private IntegerInput iFlags;
        private LabelX labelX2;
        private LabelX labelX1;
        private MaskedTextBoxAdv FlowAddr;
        private MaskedTextBoxAdv PattAddr;
        private LabelX labelX4;
        private IntegerInput iFilter;

        public WritePTFilter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the mask text with its dashes included, since TextMaskFormat is IncludeLiterals,
        /// for example 00-00-07-E8.
        /// </summary>
        public string PatternAddress 
        {
            get 
            {
                return this.PattAddr.Text;
            }

            set 
            {
                this.PattAddr.Text = value;
            }
        }

        public string FlowAddress 
        {
            get 
            {
                return this.FlowAddr.Text;
            }

            set 
            {
                this.FlowAddr.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the spinner directly; InitializeComponent starts it at 64 with a
        /// minimum of 0.
        /// </summary>
        public int Flags 
        {
            get 
            {
                return this.iFlags.Value;
            }

            set 
            {
                this.iFlags.Value = value;
            }
        }

        public int Filter 
        {
            get 
            {
                return this.iFilter.Value;
            }

            set 
            {
                this.iFilter.Value = value;
            }
        }

        public DebugObject Type 
        {
            get { return DebugObject.SetFilter; }
        }

        /// <summary>
        /// Keeps FlowAddr in step with the pattern, so any edit to PattAddr overwrites what the
        /// user typed into FlowAddr.
        /// </summary>
        private void PattAddr_TextChanged(object sender, EventArgs e)
        {
            // The mask includes its literals in Text, so a full entry splits into four fields.
            string[] pattern = this.PattAddr.Text.Split('-');
            // Text with fewer than four fields leaves FlowAddr untouched.
            if (pattern.Length < 4)
            {
                return;
            }

            string flow = String.Format(
                "{0}-{1}-{2}-",
                pattern[0],
                pattern[1],
                pattern[2]);

            // An empty last field still sets FlowAddr, ending in a bare dash. Under Mono unfilled
            // positions read as the prompt character while the text changes (as spaces after), so
            // they are no part of the field.
            string last = pattern[3].Trim(' ', this.PattAddr.PromptChar);
            if (string.IsNullOrEmpty(last) == false)
            {
                // The A mask accepts any alphanumeric character, so a field such as ZZ makes
                // Convert.ToByte throw a FormatException from inside the event handler.
                byte fa = Convert.ToByte(last, 16);
                // The byte cast wraps below zero, so 05 gives FD.
                fa = (byte)(fa - 8);

                // Two hex digits: E8 gives E0, turning 00-00-07-E8 into 00-00-07-E0.
                flow = flow + fa.ToString("X2");               
            }

            // FlowAddr has no TextChanged handler of its own, so this assignment does not feed
            // back into another update.
            this.FlowAddr.Text = flow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the setup of both IntegerInputs so their values settle
        /// only once. The PattAddr handler is attached after PattAddr.Text is cleared, so that
        /// reset does not fire it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX3 = new LabelX();
            this.iFlags = new IntegerInput();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.FlowAddr = new MaskedTextBoxAdv();
            this.PattAddr = new MaskedTextBoxAdv();
            this.labelX4 = new LabelX();
            this.iFilter = new IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.iFlags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iFilter)).BeginInit();
            this.SuspendLayout();

            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(235, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(30, 20);
            this.labelX3.TabIndex = 15;
            this.labelX3.Text = "Flags";
            // 
            // iFlags
            // 
            this.iFlags.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iFlags.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iFlags.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iFlags.Location = new System.Drawing.Point(271, 0);
            this.iFlags.MinValue = 0;
            this.iFlags.Name = "iFlags";
            this.iFlags.ShowUpDown = true;
            this.iFlags.Size = new System.Drawing.Size(98, 20);
            this.iFlags.TabIndex = 14;
            this.iFlags.Value = 64;
            
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(114, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(30, 20);
            this.labelX2.TabIndex = 13;
            this.labelX2.Text = "Flow:";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(20, 20);
            this.labelX1.TabIndex = 12;
            this.labelX1.Text = "Pat:";
            // 
            // FlowAddr
            // 
            this.FlowAddr.BackgroundStyle.Class = "TextBoxBorder";
            this.FlowAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.FlowAddr.ButtonClear.Visible = true;
            this.FlowAddr.CutCopyMaskFormat = MaskFormat.IncludeLiterals;
            this.FlowAddr.InsertKeyMode = InsertKeyMode.Default;
            this.FlowAddr.Location = new System.Drawing.Point(150, 0);
            this.FlowAddr.Mask = "AA-AA-AA-AA";
            this.FlowAddr.Name = "FlowAddr";
            this.FlowAddr.Size = new System.Drawing.Size(79, 20);
            this.FlowAddr.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FlowAddr.TabIndex = 11;
            this.FlowAddr.Text = "";
            this.FlowAddr.TextAlign = HorizontalAlignment.Left;
            this.FlowAddr.TextMaskFormat = MaskFormat.IncludeLiterals;
            // 
            // PattAddr
            // 
            this.PattAddr.BackgroundStyle.Class = "TextBoxBorder";
            this.PattAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PattAddr.ButtonClear.Visible = true;
            this.PattAddr.CutCopyMaskFormat = MaskFormat.IncludeLiterals;
            this.PattAddr.InsertKeyMode = InsertKeyMode.Default;
            this.PattAddr.Location = new System.Drawing.Point(29, 0);
            this.PattAddr.Mask = "AA-AA-AA-AA";
            this.PattAddr.Name = "PattAddr";
            this.PattAddr.Size = new System.Drawing.Size(79, 20);
            this.PattAddr.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PattAddr.TabIndex = 10;
            this.PattAddr.Text = "";
            this.PattAddr.TextAlign = HorizontalAlignment.Left;
            this.PattAddr.TextMaskFormat = MaskFormat.IncludeLiterals;
            this.PattAddr.TextChanged += new System.EventHandler(this.PattAddr_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(375, 0);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(30, 20);
            this.labelX4.TabIndex = 16;
            this.labelX4.Text = "Filter";
            // 
            // iFilter
            // 
            this.iFilter.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iFilter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iFilter.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iFilter.Location = new System.Drawing.Point(411, 0);
            this.iFilter.MinValue = 0;
            this.iFilter.Name = "iFilter";
            this.iFilter.ShowUpDown = true;
            this.iFilter.Size = new System.Drawing.Size(79, 20);
            this.iFilter.TabIndex = 17;
            this.iFilter.Value = 3;
            // 
            // WritePTFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.iFilter);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.iFlags);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.FlowAddr);
            this.Controls.Add(this.PattAddr);
            this.Name = "WritePTFilter";
            this.Size = new System.Drawing.Size(490, 20);
            ((System.ComponentModel.ISupportInitialize)(this.iFlags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iFilter)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
