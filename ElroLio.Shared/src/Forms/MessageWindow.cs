using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElroLio.Shared.Forms
{
    /// <summary>
    /// A modal prompt (e.g. "turn the ignition key ON") that fades in and then pulses its message
    /// until the user presses OK.
    /// </summary>
    public class MessageWindow : Form
    {
        private readonly Label lbl_Message = new Label();
        private readonly Button btn_OK = new Button();
        private readonly Timer tmr_Animate = new Timer();
        private float m_Phase;

        public MessageWindow()
        {
            Increment = 0.1F;
            Speed = 2;

            Text = "Message";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 130);

            lbl_Message.SetBounds(12, 12, 396, 70);
            lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Message.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);

            btn_OK.Text = "OK";
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.SetBounds(172, 92, 75, 27);

            Controls.Add(lbl_Message);
            Controls.Add(btn_OK);
            AcceptButton = btn_OK;

            tmr_Animate.Tick += tmr_Animate_Tick;
        }

        /// <summary>
        /// Step of the animation per tick (0..1): the opacity gained while fading in, then the
        /// colour change of the pulsing message.
        /// </summary>
        public float Increment { get; set; }

        /// <summary>
        /// Ticks come every Speed x 25 ms.
        /// </summary>
        public int Speed { get; set; }

        public string SetMessage
        {
            set { lbl_Message.Text = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Opacity = 0;
            m_Phase = 0;
            tmr_Animate.Interval = Math.Max(1, Speed) * 25;
            tmr_Animate.Start();
        }

        private void tmr_Animate_Tick(object sender, EventArgs e)
        {
            if (Opacity < 1)
            {
                Opacity = Math.Min(1.0, Opacity + Increment);
                return;
            }

            m_Phase = (m_Phase + Increment) % 2F;
            int level = (int)(255 * (m_Phase < 1 ? m_Phase : 2 - m_Phase));
            lbl_Message.ForeColor = Color.FromArgb(level, 0, 0);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmr_Animate.Stop();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tmr_Animate.Dispose();
            base.Dispose(disposing);
        }
    }
}
