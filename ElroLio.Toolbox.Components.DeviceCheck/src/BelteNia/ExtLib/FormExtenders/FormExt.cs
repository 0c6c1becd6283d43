using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelteNia.ExtLib.FormExtenders
{
    /// <summary>
    /// A form that tells when it has been shown for the first time.
    /// </summary>
    public class FormExt : Form
    {
        private bool m_RaiseWindowLoaded;

        /// <summary>
        /// RaiseWindowLoaded: raise WindowLoaded once, right after the form is first shown.
        /// </summary>
        public FormExt(bool RaiseWindowLoaded)
        {
            m_RaiseWindowLoaded = RaiseWindowLoaded;
        }

        public event EventHandler WindowLoaded;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (m_RaiseWindowLoaded)
            {
                m_RaiseWindowLoaded = false;
                if (WindowLoaded != null)
                    WindowLoaded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Centres the form on the primary screen.
        /// </summary>
        public void CenterMe()
        {
            Rectangle area = Screen.PrimaryScreen.Bounds;
            Location = new Point(area.X + (area.Width - Width) / 2, area.Y + (area.Height - Height) / 2);
        }
    }

    /// <summary>
    /// A borderless window showing one image at its own size.
    /// </summary>
    public class SplashAdv : FormExt
    {
        public SplashAdv(Image SplashImage)
            : base(false)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            BackgroundImage = SplashImage;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = SplashImage.Size;
        }
    }
}
