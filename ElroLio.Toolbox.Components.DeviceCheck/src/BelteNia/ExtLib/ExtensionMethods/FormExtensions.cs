using System.Windows.Forms;

namespace BelteNia.ExtLib.ExtensionMethods
{
    public static class FormExtensions
    {
        /// <summary>
        /// Brings a minimised window back to its normal size and to the front.
        /// </summary>
        public static void RestoreFromMinimzied(this Form Window)
        {
            if (Window.WindowState == FormWindowState.Minimized)
                Window.WindowState = FormWindowState.Normal;
            Window.Show();
            Window.BringToFront();
            Window.Activate();
        }
    }
}
