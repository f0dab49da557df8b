// Stand-in for the host's URL launching: opens the address in the system's browser.
namespace Saitek.Internet
{
    using System.Diagnostics;

    public static class Url
    {
        /// <summary>
        /// The pages always pass null as the second argument, so it is not used.
        /// </summary>
        public static void Launch(string url, object owner)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
