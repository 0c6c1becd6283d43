// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): TaskDialog (a small modal
// message form with the asked buttons and command buttons) and SuperTooltip (plain tool tips).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TaskDialogInfo
    {
        public TaskDialogInfo() { }

        public TaskDialogInfo(string title, eTaskDialogIcon icon, string header, string text, eTaskDialogButton buttons)
        {
            Title = title; TaskDialogIcon = icon; Header = header; Text = text; DialogButtons = buttons;
        }

        public TaskDialogInfo(string title, eTaskDialogIcon icon, string header, string text, eTaskDialogButton buttons, eTaskDialogBackgroundColor color)
            : this(title, icon, header, text, buttons) { DialogColor = color; }

        public string Title { get; set; }
        public string Header { get; set; }
        public string Text { get; set; }
        public eTaskDialogIcon TaskDialogIcon { get; set; }
        public eTaskDialogButton DialogButtons { get; set; }
        public eTaskDialogBackgroundColor DialogColor { get; set; }
        public Command[] Buttons { get; set; }
        public Command[] RadioButtons { get; set; }
        public Command CheckBoxCommand { get; set; }
        public string FooterText { get; set; }
        public Image FooterImage { get; set; }
    }

    public static class TaskDialog
    {
        static Form current;

        public static eTaskDialogResult Show(TaskDialogInfo info) { return Show(null, info); }

        public static eTaskDialogResult Show(IWin32Window owner, TaskDialogInfo info)
        {
            using (Form f = Build(info))
            {
                Form previous = current;
                current = f;
                try
                {
                    f.ShowDialog(owner);
                    return f.Tag is eTaskDialogResult r ? r : eTaskDialogResult.Cancel;
                }
                finally { current = previous; }
            }
        }

        /// <summary>Closes the open task dialog, which then returns the given result.</summary>
        public static void Close(eTaskDialogResult result)
        {
            Form f = current;
            if (f == null) return;
            if (f.InvokeRequired) { f.BeginInvoke((Action)(() => Close(f, result))); return; }
            Close(f, result);
        }

        static void Close(Form f, eTaskDialogResult result) { f.Tag = result; f.Close(); }

        /// <summary>
        /// Many icons of the set share a few Windows system icons here. So Bug, Flag or Erase look
        /// the same as Error or Warning, while DotNetBar gives them distinct images.
        /// </summary>
        static Icon IconFor(eTaskDialogIcon icon)
        {
            switch (icon)
            {
                case eTaskDialogIcon.None: return null;
                case eTaskDialogIcon.Question: return SystemIcons.Question;
                case eTaskDialogIcon.Warning: case eTaskDialogIcon.ShieldWarning: case eTaskDialogIcon.Flag: case eTaskDialogIcon.StatusBeta: return SystemIcons.Warning;
                case eTaskDialogIcon.Stop: case eTaskDialogIcon.Delete: case eTaskDialogIcon.Erase: case eTaskDialogIcon.ShieldError:
                case eTaskDialogIcon.ShieldStop: case eTaskDialogIcon.ErrorXP: case eTaskDialogIcon.ProgressError: case eTaskDialogIcon.Bug:
                case eTaskDialogIcon.CommunicationsChannelError: case eTaskDialogIcon.SecurityErrorBlueBar: return SystemIcons.Error;
                case eTaskDialogIcon.Shield: case eTaskDialogIcon.SecurityOk: case eTaskDialogIcon.InformationSecurity: return SystemIcons.Shield;
                default: return SystemIcons.Information;
            }
        }

        /// <summary>
        /// The dialog here is a plain Windows Form. RadioButtons, CheckBoxCommand, FooterText,
        /// FooterImage and DialogColor are ignored, and markup in the texts is stripped rather than
        /// rendered. DotNetBar's TaskDialog shows these parts and draws its text markup.
        /// </summary>
        static Form Build(TaskDialogInfo info)
        {
            var f = new Form
            {
                Text = Markup.Strip(info.Title) ?? "",
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent,
                Tag = eTaskDialogResult.Cancel,
            };
            var body = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Location = new Point(10, 10) };
            Icon icon = IconFor(info.TaskDialogIcon);
            if (icon != null)
                body.Controls.Add(new PictureBox { Image = icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(3, 3, 12, 3) }, 0, 0);
            var text = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            var max = new Size(440, 0);
            if (!string.IsNullOrWhiteSpace(info.Header))
                text.Controls.Add(new Label { Text = Markup.Strip(info.Header), AutoSize = true, MaximumSize = max, Font = new Font(f.Font.FontFamily, f.Font.Size + 2, FontStyle.Bold) });
            if (!string.IsNullOrEmpty(info.Text))
                text.Controls.Add(new Label { Text = Markup.Strip(info.Text), AutoSize = true, MaximumSize = max, Margin = new Padding(3, 8, 3, 8) });
            foreach (Command c in info.Buttons ?? new Command[0])
            {
                if (c == null) continue;
                var b = new Button { Text = Markup.Strip(c.Text), Image = c.Image, Enabled = c.Enabled, AutoSize = true, MinimumSize = new Size(300, 32), TextImageRelation = TextImageRelation.ImageBeforeText, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
                Command cmd = c;
                b.Click += (s, e) => cmd.Execute(cmd);
                text.Controls.Add(b);
            }
            body.Controls.Add(text, 1, 0);

            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var kinds = new[]
            {
                new KeyValuePair<eTaskDialogButton, eTaskDialogResult>(eTaskDialogButton.Close, eTaskDialogResult.Close),
                new KeyValuePair<eTaskDialogButton, eTaskDialogResult>(eTaskDialogButton.Cancel, eTaskDialogResult.Cancel),
                new KeyValuePair<eTaskDialogButton, eTaskDialogResult>(eTaskDialogButton.Retry, eTaskDialogResult.Retry),
                new KeyValuePair<eTaskDialogButton, eTaskDialogResult>(eTaskDialogButton.No, eTaskDialogResult.No),
                new KeyValuePair<eTaskDialogButton, eTaskDialogResult>(eTaskDialogButton.Yes, eTaskDialogResult.Yes),
                new KeyValuePair<eTaskDialogButton, eTaskDialogResult>(eTaskDialogButton.Ok, eTaskDialogResult.Ok),
            };
            foreach (var k in kinds)
            {
                if ((info.DialogButtons & k.Key) == 0) continue;
                var b = new Button { Text = k.Value == eTaskDialogResult.Ok ? "OK" : k.Value.ToString() };
                eTaskDialogResult result = k.Value;
                b.Click += (s, e) => Close(f, result);
                buttons.Controls.Add(b);
                if (k.Value == eTaskDialogResult.Cancel || k.Value == eTaskDialogResult.Close) f.CancelButton = b;
                f.AcceptButton = b;
            }
            Size bs = body.GetPreferredSize(Size.Empty), ks = buttons.GetPreferredSize(Size.Empty);
            int width = Math.Max(320, Math.Max(bs.Width, ks.Width) + 20);
            body.Size = bs;
            buttons.Size = ks;
            buttons.Location = new Point(width - ks.Width - 10, bs.Height + 20);
            f.ClientSize = new Size(width, bs.Height + ks.Height + 30);
            f.Controls.Add(body);
            f.Controls.Add(buttons);
            return f;
        }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText; BodyImage = bodyImage; FooterImage = footerImage; Color = color;
            FooterVisible = !string.IsNullOrEmpty(footerText);
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color,
            bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color)
        {
            HeaderVisible = headerVisible; FooterVisible = footerVisible; CustomSize = customSize;
        }

        public string HeaderText { get; set; }
        public string BodyText { get; set; }
        public string FooterText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; } = true;
        public bool FooterVisible { get; set; }
        public Size CustomSize { get; set; }

        internal string Plain()
        {
            string s = Markup.Strip(BodyText) ?? "";
            if (FooterVisible && !string.IsNullOrEmpty(FooterText)) s += Environment.NewLine + Markup.Strip(FooterText);
            return s;
        }
    }

    /// <summary>Tool tips: shown for controls and items; kept (readable by other hosts in this assembly) for other targets.</summary>
    public class SuperTooltip : Component
    {
        /// <summary>
        /// Every tip here is a plain Windows Forms ToolTip of text only. Images, Color, CustomSize
        /// and PositionBelowControl are ignored, unlike DotNetBar's SuperTooltip, which draws a
        /// header, a body image and a footer in its own window.
        /// </summary>
        readonly ToolTip tip = new ToolTip();
        internal readonly Dictionary<object, SuperTooltipInfo> Infos = new Dictionary<object, SuperTooltipInfo>();

        public SuperTooltip() { }
        public SuperTooltip(IContainer container) { container?.Add(this); }

        public string LicenseKey { get; set; }
        public bool PositionBelowControl { get; set; } = true;

        public void SetSuperTooltip(object target, SuperTooltipInfo info)
        {
            if (target == null) return;
            if (info == null) Infos.Remove(target); else Infos[target] = info;
            string text = info == null ? null : (info.HeaderVisible && !string.IsNullOrEmpty(info.HeaderText) ? Markup.Strip(info.HeaderText) + Environment.NewLine : "") + info.Plain();
            if (target is Control c) tip.SetToolTip(c, text);
            else if (target is ToolStripItem item) item.ToolTipText = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
