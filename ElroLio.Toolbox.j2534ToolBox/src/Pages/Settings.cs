/*
 * Shows a modal dialog with one property grid per setting group, and each grid edits the live
 * SettingsMgr objects directly. On close, OK saves those edits, and any other result reloads the
 * stored values, dropping changes made in the grids. An optional fade-in raises opacity on a timer
 * started in OnLoad.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElroLio.Toolbox.j2534ToolBox.Managers;

namespace ElroLio.Toolbox.j2534ToolBox.Pages
{
    /// <summary>
    /// Tools > Settings: edits the General, Remote and Report settings SettingsMgr holds. OK saves
    /// them (SettingsMgr.SaveSettings); Cancel reloads the stored values.
    /// </summary>
    public class Settings : Form
    {
        /// <summary>
        /// Runs only when FadeIn is true, and is stopped in OnFormClosed so it stops ticking once
        /// the dialog closes.
        /// </summary>
        private readonly Timer tmr_Fade = new Timer();
        private readonly bool m_FadeIn;

        public Settings(bool FadeIn)
        {
            m_FadeIn = FadeIn;
            // These defaults give a 50 ms tick and 0.1 opacity per tick, so a full fade takes ten
            // ticks, about half a second.
            Speed = 2;
            Increment = 0.1F;
            Text = "Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 420);

            TabControl tabs = new TabControl() { Bounds = new Rectangle(8, 8, 444, 368) };
            AddGroup(tabs, "General", SettingsMgr.Instance.General);
            AddGroup(tabs, "Remote", SettingsMgr.Instance.Remote);
            AddGroup(tabs, "Report", SettingsMgr.Instance.Report);

            Button btn_OK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(296, 386, 75, 25) };
            Button btn_Cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(377, 386, 75, 25) };
            Controls.AddRange(new Control[] { tabs, btn_OK, btn_Cancel });
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            tmr_Fade.Tick += tmr_Fade_Tick;
        }

        /// <summary>
        /// Ticks of the fade-in come every Speed x 25 ms.
        /// </summary>
        public int Speed { get; set; }

        /// <summary>
        /// Opacity gained per tick while fading in.
        /// </summary>
        public float Increment { get; set; }

        private static void AddGroup(TabControl tabs, string title, object group)
        {
            TabPage page = new TabPage(title);
            // The grid edits the group object itself, which is why Cancel must reload settings to
            // undo edits.
            page.Controls.Add(new PropertyGrid() { Dock = DockStyle.Fill, SelectedObject = group, ToolbarVisible = false });
            tabs.TabPages.Add(page);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_FadeIn)
            {
                Opacity = 0;
                // Math.Max keeps the interval at least 25 ms, because a zero or negative Speed
                // would give an interval the Timer rejects.
                tmr_Fade.Interval = Math.Max(1, Speed) * 25;
                tmr_Fade.Start();
            }
        }

        private void tmr_Fade_Tick(object sender, EventArgs e)
        {
            // Clamping at 1 lets the test below be met, so 0.9 plus 0.1 ends the fade on this
            // tick.
            Opacity = Math.Min(1.0, Opacity + Increment);
            if (Opacity >= 1)
                tmr_Fade.Stop();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmr_Fade.Stop();
            // Cancel, Escape and the close box all leave DialogResult other than OK, so each of
            // them reloads.
            if (DialogResult == DialogResult.OK)
                SettingsMgr.Instance.SaveSettings();
            else
                SettingsMgr.Instance.Load();
            base.OnFormClosed(e);
        }
    }
}
