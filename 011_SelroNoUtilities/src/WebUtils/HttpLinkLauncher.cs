using System.Diagnostics;

namespace SelroNo.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the link with the system's handler for it (the default browser for a web address).
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
