using System.Diagnostics;

namespace BelteNia.ExtLib.Web
{
    public static class BrowserTools
    {
        /// <summary>
        /// Opens the address in the system's web browser.
        /// </summary>
        public static void OpenIEWebsite(string Url)
        {
            Process.Start(new ProcessStartInfo(Url) { UseShellExecute = true });
        }
    }
}
