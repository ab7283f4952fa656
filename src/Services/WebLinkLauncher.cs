namespace IXVEVO.App.SWChooser.Services
{
    using System.Diagnostics;
    using IXVEVO.App.SWChooser.Interfaces;

    /// <summary>
    /// Opens an address in the default browser.
    /// </summary>
    public class WebLinkLauncher : IWebLinkLauncher
    {
        public void Launch(string uri)
        {
            Process.Start(uri);
        }
    }
}
